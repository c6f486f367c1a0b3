// Stand-in of the RenriRia API server: sign-up, session, profile, functions and passwords.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Request.Account;
using RenriRia.DataModel.Result.Account;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesAccount()
    {
        Map<SignupRequest>("POST", "User/SignUp", (request, caller) =>
        {
            State.Org(request.ClientCode);
            if (State.Accounts.Any(a => a.Email == request.Email && a.ClientCode == request.ClientCode))
            {
                throw new Refused("Email already signed up", new SignupError { Email = "Email already signed up" });
            }
            var account = new Account
            {
                Id = State.NextId(), UserSig = State.NewSig(), Email = request.Email, Password = request.Password,
                Name = request.Name ?? "", FirstName = request.FirstName, LastName = request.LastName, Phone = request.Phone,
                ClientCode = request.ClientCode,
            };
            account.Code = State.SendMail(account.Email, "Sign-up verification code");
            State.Accounts.Add(account);
            return Ok(new SignupResult { UserSig = account.UserSig });
        }, open: true);

        Map<VerifySignupRequest>("POST", "User/VerifySignUp", (request, caller) =>
        {
            var account = State.User(request.UserSig);
            TakeCode(account, request.VerificationCode);
            account.Verified = true;
            return Ok(new VerifySignupResult());
        }, open: true);

        Map<ResendVerificationCodeRequest>("POST", "User/ResendVerificationCode", (request, caller) =>
        {
            var account = State.User(request.UserSig);
            if (account.Code == null)
            {
                throw new Refused("No code is pending");
            }
            account.Code = State.SendMail(account.Email, "Verification code");
            return Ok(new ResendVerificationCodeResult());
        }, open: true);

        Map<SignoutRequest>("POST", "User/SignOut", (request, caller) =>
        {
            State.Sessions.Remove(caller.Session!.AccessToken);
            return Ok();
        });

        Map<RefreshTokenRequest>("POST", "User/RefreshToken", (request, caller) =>
        {
            if (!State.Sessions.TryGetValue(request.AccessToken, out var session) || session.RefreshToken != request.RefreshToken)
            {
                throw new Refused("Unknown token");
            }
            State.Sessions.Remove(session.AccessToken);
            var renewed = State.SignIn(session.Account, request.DeviceId);
            return Ok(new RefreshTokenResult { AccessToken = renewed.AccessToken, RefreshToken = renewed.RefreshToken });
        }, open: true);

        Map<LoginWithGoogleRequest>("GET", "UserManager/LoginWithGoogle", (request, caller) =>
        {
            State.Org(request.ClientCode);
            var path = caller.Http.Request.Path.Value!;
            var callback = BaseUrl + path[..path.LastIndexOf('/')] + "/GoogleCallback";
            return Ok(new LoginWithGoogleResult
            {
                Url = "https://accounts.google.com/o/oauth2/v2/auth?response_type=code&scope=openid%20email%20profile"
                    + "&redirect_uri=" + Uri.EscapeDataString(callback)
                    + "&state=" + Uri.EscapeDataString(request.ClientCode + ":" + request.SignUpType),
            });
        }, open: true);

        Map<GetProfileRequest>("GET", "User/Profile", (request, caller) =>
            Ok(JObject.FromObject(caller.Account).ToObject<GetProfileResult>()));

        Map<UpdateProfileRequest>("PUT", "User/Profile", (request, caller) =>
        {
            var changes = JsonConvert.SerializeObject(request, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });
            JsonConvert.PopulateObject(changes, caller.Account);
            return Ok(new ChangePasswordResult());
        });

        // The account's own functions, and those granted to it directly, through its template and
        // through its groups' templates.
        Map<GetFunctionRequest>("GET", "User/Functions", (request, caller) =>
        {
            var account = caller.Account;
            var groupFunctions = State.Groups.Where(g => g.Members.Contains(account)).SelectMany(g => GrantedFunctions(g.StaffTemplate));
            return Ok(new GetFunctionResult { Functions = account.Functions.Concat(account.StaffPermissions).Concat(GrantedFunctions(account.StaffTemplate)).Concat(groupFunctions).ToList() });
        });

        Map<ChangePasswordRequest>("PUT", "User/ChangePassword", (request, caller) =>
        {
            if (caller.Account.Password != request.OldPassword)
            {
                throw new Refused("Wrong password", new ChangePasswordError { OldPassword = "Wrong password" });
            }
            caller.Account.Password = request.NewPassword;
            return Ok(new ChangePasswordResult());
        });

        Map<RecoveryPasswordRequest>("POST", "User/RecoveryPassword", (request, caller) =>
        {
            var account = State.Accounts.FirstOrDefault(a => a.Email == request.Email && a.ClientCode == request.ClientCode && a.Verified)
                ?? throw new Refused("Unknown email");
            account.Code = State.SendMail(account.Email, "Password recovery code");
            return Ok(new RecoveryPasswordResult { UserSig = account.UserSig });
        }, open: true);

        Map<ConfirmRecoveryPasswordRequest>("POST", "User/ConfirmRecoveryPassword", (request, caller) =>
        {
            var account = State.User(request.UserSig);
            TakeCode(account, request.VerificationCode);
            account.AccessKey = State.NewSig();
            return Ok(new ConfirmRecoveryPasswordResult { AccessKey = account.AccessKey });
        }, open: true);

        Map<ResetPasswordRequest>("PUT", "User/ResetPassword", (request, caller) =>
        {
            var account = State.Accounts.FirstOrDefault(a => a.AccessKey != null && a.AccessKey == request.AccessKey)
                ?? throw new Refused("Unknown access key");
            account.Password = request.NewPassword;
            account.AccessKey = null;
            return Ok(new RecoveryPasswordResult { UserSig = account.UserSig });
        }, open: true);
    }

    /// <summary>
    /// Uses up the account's mailed code, or refuses a code that is not it.
    /// </summary>
    private static void TakeCode(Account account, string code)
    {
        if (account.Code == null || account.Code != code)
        {
            throw new Refused("Wrong verification code");
        }
        account.Code = null;
    }
}
