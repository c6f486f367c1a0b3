/*
 * Getter-only connection and credential values; implementations decide how they are filled in.
 */
namespace RenriRia;

public interface IClientConfig
{
    string Endpoint { get; }
    string Token { get; }
    string RefreshToken { get; }
    string SecretKey { get; }
    string DeviceId { get; }
    string ClientCode { get; }
    int Version { get; }
    bool UseHttp { get; }
}
