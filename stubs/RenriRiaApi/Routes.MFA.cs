// Stand-in of the RenriRia API server: 2FA settings, and the second step of a sign-in with 2FA on.
using RenriRia.DataModel.Request.Account;
using RenriRia.DataModel.Request.MFA;
using RenriRia.DataModel.Result.Account;
using RenriRia.DataModel.Result.MFA;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesMFA()
    {
        Map<Setting2FARequest>("PUT", "MFA/Setting2FA", (request, caller) =>
        {
            var account = MFAAccountInOrg(caller.Account, request.ClientCode);
            account.Enable2FA = request.Enable2FA ?? false;
            account.MFAOptions = request.Option ?? new();
            account.MFADefault = request.Default;
            return Ok(new Setting2FAResult { Enable2FA = account.Enable2FA, Option = account.MFAOptions, Default = account.MFADefault });
        });

        // Captcha tokens are accepted as given: a plain stand-in of the captcha service.
        Map<Remove2FASettingRequest>("POST", "MFA/Remove2FASetting", (request, caller) =>
        {
            var account = State.Accounts.FirstOrDefault(a => a.Email == request.UserMail && a.ClientCode == request.ClientCode && a.Verified)
                ?? throw new Refused("Unknown user");
            account.Remove2FACode = State.SendMail(account.Email, "Code to turn off 2FA");
            return Ok(new Remove2FASettingResult { UserSig = account.UserSig });
        }, open: true);

        Map<ConfirmRemove2FARequest>("POST", "MFA/ConfirmRemove2FA", (request, caller) =>
        {
            var account = MFAAccountInOrg(State.User(request.UserSig), request.ClientCode);
            if (account.Remove2FACode == null || account.Remove2FACode != request.VerificationCode)
            {
                throw new Refused("Wrong verification code");
            }
            account.Remove2FACode = null;
            account.Enable2FA = false;
            return Ok(new ConfirmRemove2FAResult { UserSig = account.UserSig, Enable2FA = account.Enable2FA });
        }, open: true);

        Map<UserRemoveMFARequest>("DELETE", "MFA/UserRemove2FASetting", (request, caller) =>
        {
            var account = MFAAccountInOrg(caller.Account, request.ClientCode);
            if (request.Option == null || !account.MFAOptions.Remove(request.Option.Value))
            {
                throw new Refused("The user has no such option");
            }
            account.Enable2FA &= account.MFAOptions.Count > 0;
            return Ok(new UserRemoveMFAResult { Enable2FA = account.Enable2FA, Option = account.MFAOptions });
        });

        Map<AdminRemoveUserMFARequest>("POST", "MFA/AdminRemoveUserMFA", (request, caller) =>
        {
            State.ManagedOrg(caller.Account, request.ClientCode);
            var account = MFAAccountInOrg(State.User(request.UserSig), request.ClientCode);
            account.Enable2FA = false;
            return Ok(new AdminRemoveUserMFAResult { UserSig = account.UserSig, Enable2FA = account.Enable2FA });
        });

        // The one-time code goes out by mail whatever the option (a stand-in has no authenticator app).
        Map<MFAOptionRequest>("POST", "User/MFAOptionMethod", (request, caller) =>
        {
            var account = MFAAccountInOrg(State.User(request.UserSig), request.ClientCode);
            if (!account.Enable2FA || request.Option == null || !account.MFAOptions.Contains(request.Option.Value))
            {
                throw new Refused("The user has no such option");
            }
            account.OneTimeCode = State.SendMail(account.Email, $"Sign-in code ({request.Option})");
            account.OneTimeOption = request.Option;
            return Ok(new MFAOptionResult { UserSig = account.UserSig, Option = request.Option.Value });
        }, open: true);

        Map<Verify2FARequet>("POST", "User/Verify2FA", (request, caller) =>
        {
            var account = MFAAccountInOrg(State.User(request.UserSig), request.ClientCode);
            if (account.OneTimeCode == null || account.OneTimeCode != request.OTP || account.OneTimeOption != request.Option)
            {
                throw new Refused("Wrong one-time code");
            }
            account.OneTimeCode = null;
            var session = State.SignIn(account, request.DeviceId);
            return Ok(new Verify2FAResult { UserSig = account.UserSig, AccessToken = session.AccessToken, RefreshToken = session.RefreshToken });
        }, open: true);
    }

    /// <summary>
    /// The account, when it belongs to the organization of clientCode.
    /// </summary>
    private Account MFAAccountInOrg(Account account, string? clientCode)
    {
        State.MemberOrg(account, clientCode);
        return account;
    }
}
