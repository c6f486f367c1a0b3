/*
 * Wraps a set of account endpoints: sign-in, sign-up, sign-out, verification, profile, password,
 * 2FA, MFA and Google login. Each method first turns a relative path into a full URL with
 * MakeUrlRequest. It then sends the request through the base class's POST, PUT or GET helper and
 * parses the returned text with Utils.SignedDataStrToObject. A null parse and every caught
 * exception are turned into response objects built locally with 400, 401 or 500 status codes, so
 * callers receive a response instead of an exception.
 */
using RenriRia.DataModel.Common;
using RenriRia.DataModel.Request.Account;
using RenriRia.DataModel.Response.Account;
using RenriRia.Helper;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace RenriRia.Services
{
  /// <summary>
  /// Keeps no state of its own beyond the path constants; the config, the HttpClient and its
  /// Authorization header live in BaseService, so each instance sends with its own client and
  /// header.
  /// </summary>
  internal class AccountService : BaseService, IAccountService
  {
    /// <summary>
    /// Relative paths; MakeUrlRequest combines each with the client config to form the request URL.
    /// </summary>
    private readonly string API_SIGNIN = "User/SignIn";
    private readonly string API_SIGNUP = "User/SignUp";
    private readonly string API_SIGNOUT = "User/SignOut";
    private readonly string API_VERIFY_SIGNUP = "User/VerifySignUp";
    /// <summary>
    /// Holds the same value as API_PROFILE: GetProfile sends it with GET, and UpdateProfile sends
    /// API_PROFILE with PUT.
    /// </summary>
    private readonly string API_GET_PROFILE = "User/Profile";
    private readonly string API_CHANGE_PASSWORD = "User/ChangePassword";
    private readonly string API_GET_FUNCTIONS = "User/Functions";
    private readonly string API_RECOVERY_PASSWORD = "User/RecoveryPassword";
    private readonly string API_CONFIRM_RECOVERY_PASSWORD = "User/ConfirmRecoveryPassword";
    private readonly string API_RESET_PASSWORD = "User/ResetPassword";
    private readonly string API_PROFILE = "User/Profile";
    private readonly string API_RESEND_VERIFICATION_CODE = "User/ResendVerificationCode";
    private readonly string API_VERIFY_2FA = "User/Verify2FA";
    private readonly string API_MFA_OPTION = "User/MFAOptionMethod";
    /// <summary>
    /// These two paths sit under UserManager rather than User.
    /// </summary>
    private readonly string API_LOGIN_WITH_GOOGLE = "UserManager/LoginWithGoogle";
    private readonly string API_GOOGLE_CALLBACK = "UserManager/GoogleCallback";

    /// <summary>
    /// The base constructor sets the Bearer header from the config's Token, or from SecretKey when
    /// both are present, because SecretKey is assigned last.
    /// </summary>
    internal AccountService(IClientConfig config) : base(config) { }

    /// <summary>
    /// The second type argument of the fallback helpers selects SigninError as the error type, so
    /// locally built responses match the server reply's shape.
    /// </summary>
    internal async Task<SigninResponse> Signin(SigninRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_SIGNIN);
        // A failing send is tried up to five times with 5000 ms between tries, so four failures
        // followed by a success cost about 20 seconds of waiting, and a fifth failure rethrows
        // into the catch below.
        string response = await CreatePostAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<SigninResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        // Reached only when parsing yields null; the 400 is set locally, since CreatePostAsync has
        // already rejected non-success status codes.
        return InvalidResponse<SigninResponse, DataModel.Errors.SigninError>();
      }
      catch (Exception ex)
      {
        // Unlike the other methods here, the exception text is copied into Message. Every
        // exception lands here as 500, including the UnauthorizedAccessException raised when a 401
        // cannot be refreshed.
        return ExceptionResponse<SigninResponse, DataModel.Errors.SigninError>(ex.Message);
      }
    }

    internal async Task<SignupResponse> Signup(SignupRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_SIGNUP);
        string response = await CreatePostAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<SignupResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<SignupResponse, DataModel.Errors.SignupError>();
      }
      catch (Exception ex)
      {
        // Message stays empty, so callers see only the 500 status.
        return ExceptionResponse<SignupResponse, DataModel.Errors.SignupError>("");
      }
    }

    internal async Task<SignoutResponse> Signout(SignoutRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_SIGNOUT);
        string response = await CreatePostAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<SignoutResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        // With no error type argument, the plain BaseResponse overload builds the 400 response.
        return InvalidResponse<SignoutResponse>();
      }
      catch (Exception ex)
      {
        // Matches UnauthorizedAccessException and its subclasses. The base helpers throw it inside
        // their retry loop when a 401 has no refresh token or the refresh fails, so it arrives
        // here only after the fifth attempt.
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<SignoutResponse>();
        }
        return ExceptionResponse<SignoutResponse>("");
      }
    }

    internal async Task<VerifySignupResponse> VerifySignup(VerifySignupRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_VERIFY_SIGNUP);
        string response = await CreatePostAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<VerifySignupResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<VerifySignupResponse>();
      }
      catch (Exception ex)
      {
        return ExceptionResponse<VerifySignupResponse>("");
      }
    }

    internal async Task<ResendVerificationCodeResponse> ResendVerificationCode(ResendVerificationCodeRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_RESEND_VERIFICATION_CODE);
        string response = await CreatePostAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<ResendVerificationCodeResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<ResendVerificationCodeResponse>();
      }
      catch (Exception ex)
      {
        return ExceptionResponse<ResendVerificationCodeResponse>("");
      }
    }

    internal async Task<GetProfileResponse> GetProfile(GetProfileRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_GET_PROFILE);
        // GET carries no body: the request's fields become a query string appended after "?" when
        // it is non-blank, instead of the encrypted body the POST and PUT helpers send.
        string response = await CreateGetAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<GetProfileResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<GetProfileResponse>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<GetProfileResponse>();
        }
        return ExceptionResponse<GetProfileResponse>("");
      }
    }

    internal async Task<ChangePasswordResponse> ChangePassword(ChangePasswordRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_CHANGE_PASSWORD);
        // Sent as PUT. After a successful refresh, the helper resends the same content, and the
        // Bearer header replaced by RefreshTokenAsync applies to the resend.
        string response = await CreatePutAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<ChangePasswordResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<ChangePasswordResponse, DataModel.Errors.ChangePasswordError>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          // Keeps ChangePasswordError as the error type so the 401 response has the same shape as
          // a server reply.
          return UnauthorizedResponse<ChangePasswordResponse, DataModel.Errors.ChangePasswordError>();
        }
        return ExceptionResponse<ChangePasswordResponse, DataModel.Errors.ChangePasswordError>("");
      }
    }

    internal async Task<UpdateProfileResponse> UpdateProfile(UpdateProfileRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_PROFILE);
        // Same relative path as GetProfile; only the PUT verb and the encrypted body differ.
        string response = await CreatePutAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<UpdateProfileResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<UpdateProfileResponse, DataModel.Errors.UpdateProfileError>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<UpdateProfileResponse, DataModel.Errors.UpdateProfileError>();
        }
        // Any non-401 failure, including a parse exception, gives 500 with an empty message.
        return ExceptionResponse<UpdateProfileResponse, DataModel.Errors.UpdateProfileError>("");
      }
    }

    internal async Task<RecoveryPasswordResponse> RecoveryPassword(RecoveryPasswordRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_RECOVERY_PASSWORD);
        string response = await CreatePostAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<RecoveryPasswordResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<RecoveryPasswordResponse>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<RecoveryPasswordResponse>();
        }
        return ExceptionResponse<RecoveryPasswordResponse>("");
      }
    }

    internal async Task<ConfirmRecoveryPasswordResponse> ConfirmRecoveryPassword(ConfirmRecoveryPasswordRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_CONFIRM_RECOVERY_PASSWORD);
        string response = await CreatePostAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<ConfirmRecoveryPasswordResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<ConfirmRecoveryPasswordResponse>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<ConfirmRecoveryPasswordResponse>();
        }
        return ExceptionResponse<ConfirmRecoveryPasswordResponse>("");
      }
    }

    internal async Task<ResetPasswordResponse> ResetPassword(ResetPasswordRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_RESET_PASSWORD);
        // Another PUT; if a 401 occurs and no refresh token is configured, each of the five
        // attempts throws, and the result is a 401 response.
        string response = await CreatePutAsync(url, requestData);
        var dataObj = Utils.SignedDataStrToObject<ResetPasswordResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<ResetPasswordResponse>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<ResetPasswordResponse>();
        }
        return ExceptionResponse<ResetPasswordResponse>("");
      }
    }

    internal async Task<GetFunctionResponse> GetFunctions(GetFunctionRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_GET_FUNCTIONS);
        // Sent as GET, so the request's fields travel in the URL query string.
        string response = await CreateGetAsync(url, requestData);
        GetFunctionResponse dataObj = Utils.SignedDataStrToObject<GetFunctionResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<GetFunctionResponse>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<GetFunctionResponse>();
        }
        return ExceptionResponse<GetFunctionResponse>("");
      }
    }

    internal async Task<Verify2FAResponse> Verify2FA(Verify2FARequet requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_VERIFY_2FA);
        string response = await CreatePostAsync(url, requestData);
        // A null parse gives 400; exceptions split into 401 or 500 as in the other methods.
        Verify2FAResponse dataObj = Utils.SignedDataStrToObject<Verify2FAResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<Verify2FAResponse>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<Verify2FAResponse>();
        }
        return ExceptionResponse<Verify2FAResponse>("");
      }
    }

    internal async Task<MFAOptionResponse> MFAOption(MFAOptionRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_MFA_OPTION);
        string response = await CreatePostAsync(url, requestData);
        MFAOptionResponse dataObj = Utils.SignedDataStrToObject<MFAOptionResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<MFAOptionResponse>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<MFAOptionResponse>();
        }
        return ExceptionResponse<MFAOptionResponse>("");
      }
    }

    internal async Task<LoginWithGoogleResponse> LoginWithGoogle(LoginWithGoogleRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_LOGIN_WITH_GOOGLE);
        // Also GET, so the request's fields go into the URL query string rather than an encrypted
        // body.
        string response = await CreateGetAsync(url, requestData);
        LoginWithGoogleResponse dataObj = Utils.SignedDataStrToObject<LoginWithGoogleResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<LoginWithGoogleResponse>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<LoginWithGoogleResponse>();
        }
        return ExceptionResponse<LoginWithGoogleResponse>("");
      }
    }
  }
}
