using RenriRia.DataModel.Args.MFA;
using RenriRia.DataModel.Request.MFA;
using RenriRia.DataModel.Response.MFA;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// A user's two-factor settings, and their removal, through MFAService.
/// </summary>
public class MFAClient : BaseClient
{
    internal MFAClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    /// <summary>
    /// Turns the signed-in user's 2FA on or off, with the options they may use.
    /// </summary>
    public async Task<Setting2FAResponse> Setting2FA(Setting2FAArgs args)
    {
        var request = ToRequest<Setting2FARequest>(args);
        TokenRequiredException();
        return await new MFAService(_renriRiaClient.Config).Setting2FA(request);
    }

    /// <summary>
    /// Asks for a code, mailed to UserMail, that ConfirmRemove2FA takes; needs no sign-in. DeviceId
    /// is the Args' when given, else the config's.
    /// </summary>
    public async Task<Remove2FASettingResponse> Remove2FASetting(Remove2FASettingArgs args)
    {
        var request = ToRequest<Remove2FASettingRequest>(args);
        DeviceIdRequiredException();
        request.DeviceId ??= _renriRiaClient.Config.DeviceId;
        return await new MFAService(_renriRiaClient.Config).Remove2FASetting(request);
    }

    /// <summary>
    /// Turns 2FA off with the code that Remove2FASetting mailed; needs no sign-in.
    /// </summary>
    public async Task<ConfirmRemove2FAResponse> ConfirmRemove2FA(ConfirmRemove2FAArgs args)
    {
        var request = ToRequest<ConfirmRemove2FARequest>(args);
        return await new MFAService(_renriRiaClient.Config).ConfirmRemove2FA(request);
    }

    /// <summary>
    /// Removes one of the signed-in user's options.
    /// </summary>
    public async Task<UserRemoveMFAResponse> UserRemove2FASetting(UserRemoveMFAArgs args)
    {
        var request = ToRequest<UserRemoveMFARequest>(args);
        TokenRequiredException();
        return await new MFAService(_renriRiaClient.Config).UserRemove2FASetting(request);
    }

    /// <summary>
    /// An organization admin turns off another user's 2FA.
    /// </summary>
    public async Task<AdminRemoveUserMFAResponse> AdminRemoveUserMFA(AdminRemoveUserMFAArgs args)
    {
        var request = ToRequest<AdminRemoveUserMFARequest>(args);
        TokenRequiredException();
        return await new MFAService(_renriRiaClient.Config).AdminRemoveUserMFA(request);
    }
}
