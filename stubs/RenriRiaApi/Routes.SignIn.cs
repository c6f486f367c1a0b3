// Stand-in of the RenriRia API server: sign-in by email and password.
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Request.Account;
using RenriRia.DataModel.Result.Account;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesSignIn()
    {
        Map<SigninRequest>("POST", "User/SignIn", (request, caller) =>
        {
            var account = State.Accounts.FirstOrDefault(a => a.Email == request.Email && a.ClientCode == request.ClientCode && a.Verified);
            if (account == null || account.Password != request.Password)
            {
                throw new Refused("Wrong email or password", new SigninError { Email = request.Email, Password = "Wrong email or password" });
            }
            if (account.OrgStatus == UserStatus.Locked)
            {
                throw new Refused("The account is locked", new SigninError { Email = request.Email });
            }
            return SignInReply(account, request.DeviceId);
        }, open: true);
    }

    /// <summary>
    /// The tokens of a new session for an account whose password was checked; with 2FA on, no
    /// tokens but Require2FA (MFAOption and Verify2FA give them).
    /// </summary>
    private Reply SignInReply(Account account, string? deviceId)
    {
        if (account.Enable2FA)
        {
            return Ok(new SigninResult { UserSig = account.UserSig, Require2FA = true });
        }
        var session = State.SignIn(account, deviceId);
        return Ok(new SigninResult { UserSig = account.UserSig, AccessToken = session.AccessToken, RefreshToken = session.RefreshToken });
    }
}
