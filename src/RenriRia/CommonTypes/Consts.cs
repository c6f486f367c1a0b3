namespace RenriRia.CommonTypes;

/// <summary>
/// Field limits of the requests and the library's defaults. The lengths are constants because
/// they stand in attributes.
/// </summary>
internal static class Consts
{
    public const int AccessKeyLength = 128;
    public const int CaptchaKeyLength = 2048;
    public const int ClientCodeLength = 64;
    public const int ContentLength = 4000;
    public const int DeviceIdLength = 128;
    public const int OTPLength = 10;
    public const int PasswordLength = 128;
    public const int SignatureLength = 128;
    public const int TokenLength = 2048;
    public const int UserMailLength = 150;
    public const int UserSigLength = 128;
    public const int VerificationCodeLength = 10;
    public const int PageSize = 10;
    public const int DefaultVersion = 1;
    public const int DefaultThreadUpload = 4;
    /// <summary>
    /// A file larger than one part goes up in parts of this many bytes.
    /// </summary>
    public const int PartChunkSize = 5 * 1024 * 1024;
    public const int RetryDelaySeconds = 5;
    /// <summary>
    /// A failed upload is retried in at most this many rounds, RetryDelaySeconds apart.
    /// </summary>
    public const int RetryRounds = 4;
    /// <summary>
    /// Each UploadFolderArgs starts from a copy of it.
    /// </summary>
    public static List<string> DefaultSkipExtensions = new List<string>();
}
