/*
 * Process-wide static configuration for the client: PEM-encoded key strings, the default endpoint
 * and container location, a Unix-epoch reference, and length limits for input fields. Every member
 * is static, and all but Timestamp are settable auto-properties. An assignment anywhere in the
 * process therefore changes what every later reader sees.
 */
namespace RenriRia.CommonTypes;

internal static class Settings
{
    /// <summary>
    /// This has no initializer, so it stays null until assigned.
    /// </summary>
    internal static string RSAPrivateCert { get; set; }

    internal static string RSAPublicCert { get; set; } =
        "-----BEGIN PUBLIC KEY-----\r\nMIIBIjANBgkqhkiG9w0BAQEFAAOCAQ8AMIIBCgKCAQEAscz/Z4VncYVOl2u/K/iC\r\nw09L/9cHFYn9SwbBvDACKJMyhD/k+m33MpLpw3CcRr0LjXr2Nllw2h/+a9qJUbK/\r\n/3usWaU4ITNVIDyWU/Y6+V9eTK7nPkRcGrjUK5iCil7WsBH+xb32n3rvkK/QM2qV\r\n/Dp56nvu5gp90wB180RX2S4bfZaBNTOxRE/yxtbyxa7PZoOQF9jkcQtHZCqhIcWG\r\nk58mV5xONwCV2gKlEKtwanlCq//MwNhZ9ztxkLWAobivje+jLtblIUqeRUirxm2f\r\naFub47zG1KD+/KelRhP5mS1WQVq5sNcYzkfoSlyJP+wqPuOOO6rV1A0s1739dpfv\r\nTwIDAQAB\r\n-----END PUBLIC KEY-----";

    internal static string ERSAPublicKeyEncrypt { get; set; } =
        "-----BEGIN PUBLIC KEY-----\r\nMIIBITANBgkqhkiG9w0BAQEFAAOCAQ4AMIIBCQKCAQBzz1MkvWW4hiRXbRhJyK93\r\noOy9exesVEaAubuFVvEz2pNObE8hJ/JN/rNwYpNJaD90naPLBLy+1yzMX5x2l8oC\r\ngX6k3si1xJnTOQB5NAT0WLQocDjZ/IMZLqknBf7bpL77fJYa/17NZUwDfyFzp7Oe\r\nNdXncTiOGgN+RiNRsDBhNnV7s7WtqkqzF+NmGJwiRSpP7/XLzyfyfPMU7Vv3PCBw\r\nxnEQ7KeVnwOEe/XjYrl2OzTjWIPzerX/ovf+jN10IF7i/95kXWObwcg6f98t6qwN\r\nGq5AygV5Qhb2lOHFqwk5MuLl93/X0ykTRetCP5A9jGDemwoQE3dj8SWaH86QZ50B\r\nAgMBAAE=\r\n-----END PUBLIC KEY-----";

    internal static string ERSAPrivateKeyEncrypt { get; set; } = "";

    internal static string DefaultEndPoint { get; set; } = "http://localhost:2025";

    internal static string ContainerUri { get; set; } = "unix:///var/run/docker.sock";

    internal static string ContainerName { get; set; } = "renriria-x-api";

    internal static string ContainerDirectoryPath { get; set; } = "/app";

    /// <summary>
    /// This is a public, non-readonly field rather than a property. It is built without a
    /// DateTimeKind and so is Unspecified. DateTime subtraction ignores Kind, so new DateTime(1970,
    /// 1, 2) minus Timestamp gives 86400 seconds.
    /// </summary>
    public static DateTime Timestamp = new DateTime(1970, 1, 1, 0, 0, 0);

    /// <summary>
    /// The limits are bytes, so none can exceed 255. AddressMaxLength is already at that ceiling,
    /// and a larger limit would need a wider type.
    /// </summary>
    public static byte VerifyCodeLength { get; set; } = 4;
    public static byte PasswordMinLength { get; set; } = 12;
    public static byte PasswordMaxLength { get; set; } = 128;
    public static byte PhoneMinLength { get; set; } = 6;
    public static byte PhoneMaxLength { get; set; } = 20;
    public static byte EmailMaxLength { get; set; } = 150;
    public static byte IdCardMaxLength { get; set; } = 150;
    public static byte AccountMaxLength { get; set; } = 30;
    public static byte DisplayNameMaxLength { get; set; } = 50;
    public static byte FirstNameMaxLength { get; set; } = 20;
    public static byte LastNameMaxLength { get; set; } = 40;
    public static byte AddressMaxLength { get; set; } = 255;
    public static byte CountryMaxLength { get; set; } = 2;
    public static byte RegionMaxLength { get; set; } = 30;
    public static byte CityMaxLength { get; set; } = 40;
    public static byte ZipCodeMaxLength { get; set; } = 10;
    public static byte TitleMaxLength { get; set; } = 20;
}
