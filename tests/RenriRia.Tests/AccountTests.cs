/*
 * Exercise the account API of the client end to end against the server held by the shared fixture:
 * signup and verification, profile, tokens, Google login, password change and recovery, and
 * client-side validation. Mailed codes are never read from a mailbox. The tests take them from
 * fixture.StandIn.State, which also lets them expire sessions or count mails directly. NewUser,
 * SigninAs and NewEmail build fresh verified accounts and anonymous sign-ins, so each test works
 * on its own user while the admin account is shared.
 */
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using System.Net;
using System.Security.Cryptography;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Args.Account;
using RenriRia.DataModel.Args.Notification;
using RenriRia.DataModel.Response.Account;

namespace RenriRiaTests;

/// <summary>
/// xUnit gives every class in the StandIn collection the same StandInFixture and runs them one
/// after another, so server state and the static Settings carry over between tests; fresh emails
/// keep accounts apart.
/// </summary>
[Collection("StandIn")]
public class AccountTests(StandInFixture fixture)
{
    /// <summary>
    /// Every account made by NewUser gets this password, and callers of SigninAs and SignedIn pass
    /// it back to sign in.
    /// </summary>
    private const string Password = "User#Pass2025";

    [Fact]
    public async Task SignupIsPendingUntilTheMailedCodeIsVerified()
    {
        var client = fixture.Client();
        var email = NewEmail();

        // Signup only opens a pending account; its UserSig is the handle that the resend and
        // verify calls need.
        var signup = await client.Account.Signup(new SignupArgs { Email = email, Password = Password, Name = "New User", ClientCode = StandInFixture.ClientCode });
        // Before verification the same credentials are refused with BadRequest instead of being
        // given tokens.
        Assert.Equal(HttpStatusCode.BadRequest, (await SigninAs(email, Password)).HttpStatusCode);
        var resend = await client.Account.ResendVerificationCode(new ResendVerificationCodeArgs { ClientCode = StandInFixture.ClientCode, UserSig = signup.Data.UserSig, VerificationSource = 1 });
        // LastCode returns the newest code mailed to the address, here the resent one, so
        // verification is done with the second code rather than the first.
        var verify = await client.Account.VerifySignup(new VerifySignupArgs { UserSig = signup.Data.UserSig, VerificationCode = fixture.StandIn.State.LastCode(email) });

        // Two mails reach the address: one from Signup and one from the resend.
        Assert.Equal(2, fixture.StandIn.State.Mails.Count(m => m.To == email));
        Assert.Equal((HttpStatusCode.OK, HttpStatusCode.OK), (resend.HttpStatusCode, verify.HttpStatusCode));
        Assert.Equal(HttpStatusCode.OK, (await SigninAs(email, Password)).HttpStatusCode);
    }

    [Fact]
    public async Task ProfileUpdateShowsInTheNextProfileAndSignoutEndsTheToken()
    {
        var client = await fixture.SignedIn(await NewUser(), Password);
        // Kept before Signout so that a separate client can try the ended token afterwards.
        var token = client.Config.Token;

        var before = await client.Account.GetProfile(new GetProfileArgs());
        var update = await client.Account.UpdateProfile(new UpdateProfileArgs { DisplayName = "Renamed", City = "Hanoi" });
        var after = await client.Account.GetProfile(new GetProfileArgs());
        var signout = await client.Account.Signout(new SignoutArgs());

        // A fresh account has no display name, while Name keeps the value given at signup, as the
        // tuple below checks.
        Assert.Null(before.Data.DisplayName);
        Assert.Equal(HttpStatusCode.OK, update.HttpStatusCode);
        Assert.Equal(("Renamed", "Hanoi", "New User", before.Data.Email), (after.Data.DisplayName, after.Data.City, after.Data.Name, after.Data.Email));
        Assert.Equal(HttpStatusCode.OK, signout.HttpStatusCode);
        // The library retries the 401 for about 20 s before it answers.
        Assert.Equal(HttpStatusCode.Unauthorized, (await fixture.Client(token).Account.GetProfile(new GetProfileArgs())).HttpStatusCode);
    }

    [Fact]
    public async Task RefreshTokenSwapsTheTokensAndTheNewOnesServeTheUsersFunctions()
    {
        var client = await fixture.SignedIn();
        // The same old pair is sent twice, so the second call shows that a refresh token works
        // only once.
        var old = new RefreshTokenArgs { AccessToken = client.Config.Token, RefreshToken = client.Config.RefreshToken };

        var refresh = await client.Account.RefreshToken(old);
        var again = await client.Account.RefreshToken(old);
        // A new client carrying only the refreshed access token shows that the token is accepted
        // on its own.
        var functions = await fixture.Client(refresh.Data.AccessToken).Account.GetFunctions(new GetFunctionArgs());

        Assert.Equal((HttpStatusCode.OK, HttpStatusCode.BadRequest), (refresh.HttpStatusCode, again.HttpStatusCode));
        Assert.NotEqual(old.AccessToken, refresh.Data.AccessToken);
        // SignedIn() with no arguments signs in as the admin, so that account's seeded Functions
        // are the expected list; types are compared in order across all groups.
        var seeded = fixture.StandIn.State.Accounts.First(a => a.Email == StandInFixture.AdminEmail).Functions;
        Assert.NotEmpty(functions.Data.Functions);
        Assert.Equal(seeded.SelectMany(g => g.Functions).Select(f => f.Type), functions.Data.Functions.SelectMany(g => g.Functions).Select(f => f.Type));
    }

    [Fact]
    public async Task AnExpiredTokenIsRefreshedOnceAndTheCallGoesThroughWithTheNewToken()
    {
        var client = await fixture.SignedIn();
        var old = client.Config.Token;
        // Setting ExpiresAt to 0 in the server's session table expires the current token at once;
        // the client must refresh by itself and then retry GetProfile.
        fixture.StandIn.State.Sessions[old].ExpiresAt = 0;

        var profile = await client.Account.GetProfile(new GetProfileArgs());
        // The token swapped in by that refresh is expired the same way, so the DELETE below also
        // goes through a refresh first.
        fixture.StandIn.State.Sessions[client.Config.Token].ExpiresAt = 0;
        var watch = Stopwatch.StartNew();
        // A DELETE: the resend after the refresh goes through without waiting out a retry (5 s).
        var delete = await client.Notification.DeleteNotification(new DeleteNotificationArgs { Signature = "none" });

        Assert.Equal((HttpStatusCode.OK, "Demo Admin"), (profile.HttpStatusCode, profile.Data.Name));
        // The refresh wrote the new token back into client.Config.
        Assert.NotEqual(old, client.Config.Token);
        // BadRequest with the server's own message means the retried DELETE reached the handler;
        // the signature "none" simply matches no notification.
        Assert.Equal((HttpStatusCode.BadRequest, "Unknown notification"), (delete.HttpStatusCode, delete.Message));
        // Four seconds is less than the five-second retry wait, so passing shows that no such wait
        // happened.
        Assert.True(watch.Elapsed < TimeSpan.FromSeconds(4), watch.Elapsed.ToString());
    }

    [Fact]
    public async Task LoginWithGoogleAnswersGooglesAddressBuiltFromWhatWasSent()
    {
        var google = await fixture.Client().Account.LoginWithGoogle(new LoginWithGoogleArgs { ClientCode = StandInFixture.ClientCode, SignUpType = 1 });

        // The reply is an authorization URL on Google's accounts host, which the client returns
        // rather than follows.
        Assert.StartsWith("https://accounts.google.com/", google.Data.Url);
        // The state parameter is percent-encoded, so its colon appears as %3A; the trailing 1
        // matches the SignUpType that was sent.
        Assert.Contains("state=DEMO%3A1", google.Data.Url);
        // The callback is the server's own base URL, escaped as Uri.EscapeDataString does, so only
        // an encoded redirect_uri matches.
        Assert.Contains("redirect_uri=" + Uri.EscapeDataString(fixture.StandIn.BaseUrl), google.Data.Url);
    }

    [Fact]
    public async Task ChangedPasswordIsTheOneThatSignsIn()
    {
        var email = await NewUser();
        var client = await fixture.SignedIn(email, Password);

        // ChangePassword needs the current password as OldPassword; the client is signed in as the
        // new user.
        var change = await client.Account.ChangePassword(new ChangePasswordArgs { OldPassword = Password, NewPassword = "Changed#Pass1" });

        Assert.Equal(HttpStatusCode.OK, change.HttpStatusCode);
        // After the change, the old password is refused and only the new one signs in.
        Assert.Equal(HttpStatusCode.BadRequest, (await SigninAs(email, Password)).HttpStatusCode);
        Assert.Equal(HttpStatusCode.OK, (await SigninAs(email, "Changed#Pass1")).HttpStatusCode);
    }

    [Fact]
    public async Task RecoveredPasswordIsResetWithTheMailedCodeAndSignsIn()
    {
        var email = await NewUser();
        var account = fixture.Client().Account;

        // Recovery mails a code to the address and returns a UserSig naming the account.
        var recovery = await account.RecoveryPassword(new RecoveryPasswordArgs { ClientCode = StandInFixture.ClientCode, Email = email });
        // Confirming the mailed code exchanges it for an AccessKey, which is all that
        // ResetPassword takes.
        var confirm = await account.ConfirmRecoveryPassword(new ConfirmRecoveryPasswordArgs { UserSig = recovery.Data.UserSig, VerificationCode = fixture.StandIn.State.LastCode(email) });
        var reset = await account.ResetPassword(new ResetPasswordArgs { AccessKey = confirm.Data.AccessKey, NewPassword = "Reset#Pass1" });

        // ResetPassword answers with the UserSig of the account it changed, which must match the
        // one that recovery started with.
        Assert.Equal(recovery.Data.UserSig, reset.Data.UserSig);
        Assert.Equal(HttpStatusCode.OK, (await SigninAs(email, "Reset#Pass1")).HttpStatusCode);
    }

    [Fact]
    public async Task RecoveryPasswordWithANullLanguageIsSentAndMailsACode()
    {
        var email = await NewUser();

        // A null Language must not block the request: the call still succeeds and the recovery
        // mail is sent.
        var recovery = await fixture.Client().Account.RecoveryPassword(new RecoveryPasswordArgs { ClientCode = StandInFixture.ClientCode, Email = email, Language = null });

        Assert.Equal(HttpStatusCode.OK, recovery.HttpStatusCode);
        Assert.Equal("Password recovery code", fixture.StandIn.State.Mails.Last(m => m.To == email).Subject);
    }

    [Fact]
    public async Task AnEmptyRequiredFieldOrAMissingTokenThrowsBeforeSending()
    {
        var account = fixture.Client().Account;

        // Email is left out, so the client's validation throws ValidationException before any
        // request is made.
        await Assert.ThrowsAsync<ValidationException>(() => account.Signin(new SigninArgs { Password = Password, ClientCode = StandInFixture.ClientCode }));
        // GetProfile needs a token, so an anonymous client fails with ArgumentException and this
        // exact message.
        var noToken = await Assert.ThrowsAsync<ArgumentException>(() => account.GetProfile(new GetProfileArgs()));
        Assert.Equal("Token is required", noToken.Message);
    }

    [Fact]
    public async Task WrongPasswordGivesTheStandInsFailureNotTokens()
    {
        var signin = await SigninAs(StandInFixture.AdminEmail, "wrong");

        Assert.Equal((HttpStatusCode.BadRequest, "Wrong email or password"), (signin.HttpStatusCode, signin.Message));
        // Data may be null on failure, hence the null-conditional; either way, no access token
        // comes back.
        Assert.Null(signin.Data?.AccessToken);
    }

    [Fact]
    public async Task AReplyWhoseSignatureDoesNotVerifyIsBadRequest()
    {
        var client = await fixture.SignedIn();
        // Settings.RSAPublicCert is the static key used to check the server's reply signatures; a
        // fresh random key cannot verify them, so the reply becomes BadRequest.
        Settings.RSAPublicCert = RSA.Create().ExportSubjectPublicKeyInfoPem();
        try
        {
            Assert.Equal(HttpStatusCode.BadRequest, (await client.Account.GetProfile(new GetProfileArgs())).HttpStatusCode);
        }
        finally
        {
            // Restoring the fixture's key in finally matters because the setting is static and
            // shared by every later test in the collection.
            Settings.RSAPublicCert = StandInFixture.PublicKey;
        }
    }

    /// <summary>
    /// The N format writes the Guid as 32 hex digits without hyphens, so each call yields a new
    /// address.
    /// </summary>
    private static string NewEmail() => $"u{Guid.NewGuid():N}@demo.test";

    /// <summary>
    /// A new anonymous client is built per call, so signing in here never changes the token of a
    /// client that a test holds.
    /// </summary>
    private Task<SigninResponse> SigninAs(string email, string password) =>
        fixture.Client().Account.Signin(new SigninArgs { Email = email, Password = password, ClientCode = StandInFixture.ClientCode });

    /// <summary>
    /// A verified user named "New User" with Password; returns its email.
    /// </summary>
    private async Task<string> NewUser()
    {
        var client = fixture.Client();
        var email = NewEmail();
        var signup = await client.Account.Signup(new SignupArgs { Email = email, Password = Password, Name = "New User", ClientCode = StandInFixture.ClientCode });
        // The code is read straight from the server's mail record and verified at once, so the
        // account can sign in.
        await client.Account.VerifySignup(new VerifySignupArgs { UserSig = signup.Data.UserSig, VerificationCode = fixture.StandIn.State.LastCode(email) });
        return email;
    }
}
