/*
 * Turns account Args into requests and sends each through a new AccountService built over the
 * parent client's config, so no service instance is kept between calls. Every method works in the
 * same order: ToRequest maps the Args, then the method runs whatever token or device-id checks it
 * needs, then config values are filled in, and last the service call is awaited. Only GetProfile,
 * UpdateProfile, GetFunctions, ChangePassword and Signout check for a token. Where DeviceId is
 * assigned with =, the config's value wins over the Args; where it uses ??=, a DeviceId the mapped
 * request already carries is kept.
 */
using RenriRia.ApiEndpoints.Interface;
using RenriRia.DataModel.Args.Account;
using RenriRia.DataModel.Request.Account;
using RenriRia.DataModel.Response.Account;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// Sign-up, sign-in and the signed-in user's account, through AccountService.
/// </summary>
public partial class AccountClient : BaseClient, IAccountOperations
{
    /// <summary>
    /// The constructor is internal, so only this library creates an AccountClient. The parent's
    /// Config is read again on each call.
    /// </summary>
    internal AccountClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    public async Task<SigninResponse> Signin(SigninArgs args)
    {
        var request = ToRequest<SigninRequest>(args);
        // No device-id check runs before this line. The config's DeviceId, whatever it holds,
        // replaces any value the mapping produced.
        request.DeviceId = _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).Signin(request);
    }

    /// <summary>
    /// Starts a sign-up; the account stays pending until VerifySignup.
    /// </summary>
    public async Task<SignupResponse> Signup(SignupArgs args)
    {
        var request = ToRequest<SignupRequest>(args);
        request.DeviceId = _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).Signup(request);
    }

    public async Task<VerifySignupResponse> VerifySignup(VerifySignupArgs args)
    {
        var request = ToRequest<VerifySignupRequest>(args);
        // The check runs after mapping but before DeviceId is assigned or any service is built.
        DeviceIdRequiredException();
        request.DeviceId = _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).VerifySignup(request);
    }

    public async Task<ResendVerificationCodeResponse> ResendVerificationCode(ResendVerificationCodeArgs args)
    {
        var request = ToRequest<ResendVerificationCodeRequest>(args);
        DeviceIdRequiredException();
        // Here ??= keeps a DeviceId that came from the Args. For example, an Args DeviceId of
        // "tab-1" is sent as "tab-1" even when the config holds "example"; the config's value
        // fills in only when the request's is null.
        request.DeviceId ??= _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).ResendVerificationCode(request);
    }

    /// <summary>
    /// Ends the session of the config's token.
    /// </summary>
    public async Task<SignoutResponse> Signout(SignoutArgs args)
    {
        var request = ToRequest<SignoutRequest>(args);
        TokenRequiredException();
        DeviceIdRequiredException();
        request.DeviceId = _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).Signout(request);
    }

    /// <summary>
    /// Swaps the tokens of a session for new ones.
    /// </summary>
    public async Task<RefreshTokenResponse> RefreshToken(RefreshTokenArgs args)
    {
        var request = ToRequest<RefreshTokenRequest>(args);
        DeviceIdRequiredException();
        request.DeviceId = _renriRiaClient.Config.DeviceId;
        // The client's RefreshToken calls the service's RefreshTokenAsync, and DeviceId is always
        // overwritten with the config's.
        return await new AccountService(_renriRiaClient.Config).RefreshTokenAsync(request);
    }

    public async Task<LoginWithGoogleResponse> LoginWithGoogle(LoginWithGoogleArgs args)
    {
        var request = ToRequest<LoginWithGoogleRequest>(args);
        // The request goes out exactly as mapped: there is no token or device-id check and no
        // config value is added.
        return await new AccountService(_renriRiaClient.Config).LoginWithGoogle(request);
    }

    public async Task<GetProfileResponse> GetProfile(GetProfileArgs args)
    {
        var request = ToRequest<GetProfileRequest>(args);
        TokenRequiredException();
        return await new AccountService(_renriRiaClient.Config).GetProfile(request);
    }

    public async Task<UpdateProfileResponse> UpdateProfile(UpdateProfileArgs args)
    {
        var request = ToRequest<UpdateProfileRequest>(args);
        TokenRequiredException();
        return await new AccountService(_renriRiaClient.Config).UpdateProfile(request);
    }

    public async Task<GetFunctionResponse> GetFunctions(GetFunctionArgs args)
    {
        var request = ToRequest<GetFunctionRequest>(args);
        TokenRequiredException();
        // ClientCode always comes from the config and overrides whatever the Args mapped into it.
        request.ClientCode = _renriRiaClient.Config.ClientCode;
        return await new AccountService(_renriRiaClient.Config).GetFunctions(request);
    }

    public async Task<ChangePasswordResponse> ChangePassword(ChangePasswordArgs args)
    {
        var request = ToRequest<ChangePasswordRequest>(args);
        TokenRequiredException();
        DeviceIdRequiredException();
        // This is one of the few calls that needs both checks, and the DeviceId sent is always the
        // config's.
        request.DeviceId = _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).ChangePassword(request);
    }

    /// <summary>
    /// Mails a recovery code; ConfirmRecoveryPassword takes it.
    /// </summary>
    public async Task<RecoveryPasswordResponse> RecoveryPassword(RecoveryPasswordArgs args)
    {
        var request = ToRequest<RecoveryPasswordRequest>(args);
        // Like ConfirmRecoveryPassword, this is sent exactly as mapped, with no checks.
        return await new AccountService(_renriRiaClient.Config).RecoveryPassword(request);
    }

    /// <summary>
    /// Trades the mailed code for the AccessKey that ResetPassword takes.
    /// </summary>
    public async Task<ConfirmRecoveryPasswordResponse> ConfirmRecoveryPassword(ConfirmRecoveryPasswordArgs args)
    {
        var request = ToRequest<ConfirmRecoveryPasswordRequest>(args);
        return await new AccountService(_renriRiaClient.Config).ConfirmRecoveryPassword(request);
    }

    public async Task<ResetPasswordResponse> ResetPassword(ResetPasswordArgs args)
    {
        var request = ToRequest<ResetPasswordRequest>(args);
        DeviceIdRequiredException();
        // Unlike ChangePassword, this uses ??=, so a DeviceId supplied through the Args survives.
        request.DeviceId ??= _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).ResetPassword(request);
    }
}
