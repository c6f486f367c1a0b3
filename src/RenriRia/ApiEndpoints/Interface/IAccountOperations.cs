/*
 * An asynchronous account contract covering sign-in, sign-up with a separate verification step,
 * and Google sign-in, each mapping one args object to one response.
 */
using RenriRia.DataModel.Args.Account;
using RenriRia.DataModel.Response.Account;

namespace RenriRia.ApiEndpoints.Interface;

public interface IAccountOperations
{
    Task<SigninResponse> Signin(SigninArgs args);
    Task<SignupResponse> Signup(SignupArgs args);
    Task<VerifySignupResponse> VerifySignup(VerifySignupArgs args);
    Task<LoginWithGoogleResponse> LoginWithGoogle(LoginWithGoogleArgs args);
}
