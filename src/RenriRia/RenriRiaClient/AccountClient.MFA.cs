using RenriRia.DataModel.Args.Account;
using RenriRia.DataModel.Request.Account;
using RenriRia.DataModel.Response.Account;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// The second step of a sign-in with 2FA on; neither call needs a token. DeviceId is the
/// Args' when given, else the config's.
/// </summary>
public partial class AccountClient
{
    /// <summary>
    /// Chooses the option for the one-time code, which is then sent to the user.
    /// </summary>
    public async Task<MFAOptionResponse> MFAOption(MFAOptionArgs args)
    {
        var request = ToRequest<MFAOptionRequest>(args);
        DeviceIdRequiredException();
        request.DeviceId ??= _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).MFAOption(request);
    }

    /// <summary>
    /// Checks the one-time code; its Result holds the session's tokens.
    /// </summary>
    public async Task<Verify2FAResponse> Verify2FA(Verify2FAArgs args)
    {
        var request = ToRequest<Verify2FARequet>(args);
        DeviceIdRequiredException();
        request.DeviceId ??= _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).Verify2FA(request);
    }
}
