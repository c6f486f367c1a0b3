/*
 * Test two-factor sign-in and its removal. UserWith2FA has the admin create an organization user,
 * signs that user in and turns 2FA on with Email and MobileApp. From then on, Signin answers with
 * Require2FA and a UserSig instead of tokens, and codes are read from the server's mail state.
 * Each test uses its own address, since the fixture and its accounts are shared across the
 * collection.
 */
using System.Net;
using RenriRia;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Args.Account;
using RenriRia.DataModel.Args.MFA;
using RenriRia.DataModel.Args.Organization;
using RenriRia.DataModel.Response.Account;

namespace RenriRiaTests;

[Collection("StandIn")]
public class MFATests(StandInFixture fixture)
{
    private const string Password = "User#Pass2025";
    private const string ClientCode = StandInFixture.ClientCode;

    /// <summary>
    /// A new user of the organization, made by the admin, who turns 2FA on with Email and MobileApp.
    /// </summary>
    private async Task<IRenriRiaClient> UserWith2FA(string email)
    {
        // The admin's client is the one that adds users to the organization.
        var admin = await fixture.SignedIn();
        await admin.Organization.CreateUser(new CreateOrgUserArgs { Email = email, Password = Password, Phone = "0900000000" });
        var user = await fixture.SignedIn(email, Password);
        // The user's own token sets 2FA, and Option lists the methods accepted later.
        var setting = await user.MFA.Setting2FA(new Setting2FAArgs { ClientCode = ClientCode, Enable2FA = true, Option = [MFAOption.Email, MFAOption.MobileApp] });
        Assert.True(setting.Data.Enable2FA);
        return user;
    }

    private Task<SigninResponse> Signin(string email) =>
        fixture.Client().Account.Signin(new SigninArgs { Email = email, Password = Password, ClientCode = ClientCode });

    [Fact]
    public async Task SigninWithTwoFactorOnGivesTokensAfterTheMailedCode()
    {
        await UserWith2FA("mfa.signin@demo.test");
        var client = fixture.Client();

        var signin = await Signin("mfa.signin@demo.test");
        Assert.True(signin.Data.Require2FA);
        Assert.Null(signin.Data.AccessToken);
        // Choosing Email for this UserSig makes the server mail a one-time code, which LastCode
        // then reads.
        var option = await client.Account.MFAOption(new MFAOptionArgs { UserSig = signin.Data.UserSig, ClientCode = ClientCode, Option = MFAOption.Email });
        Assert.Equal(HttpStatusCode.OK, option.HttpStatusCode);
        var verify = await client.Account.Verify2FA(new Verify2FAArgs
        {
            UserSig = signin.Data.UserSig, ClientCode = ClientCode, Option = MFAOption.Email,
            OTP = fixture.StandIn.State.LastCode("mfa.signin@demo.test"),
        });

        Assert.Equal(HttpStatusCode.OK, verify.HttpStatusCode);
        Assert.False(string.IsNullOrEmpty(verify.Data.AccessToken));
    }

    [Fact]
    public async Task TwoFactorRemovedByMailedCodeOrByAdminLetsSigninGiveTokens()
    {
        var user = await UserWith2FA("mfa.remove@demo.test");
        // Removing MobileApp leaves Email, so 2FA stays on with a single option.
        var left = await user.MFA.UserRemove2FASetting(new UserRemoveMFAArgs { ClientCode = ClientCode, Option = MFAOption.MobileApp });
        Assert.Equal([MFAOption.Email], left.Data!.Option);

        // An anonymous request by mail address starts removal; the UserSig in its reply pairs with
        // the code mailed to that address.
        var asked = await fixture.Client().MFA.Remove2FASetting(new Remove2FASettingArgs
        {
            UserMail = "mfa.remove@demo.test", CaptchaV2 = "v2", CaptchaV3 = "v3", ClientCode = ClientCode, UserPlatform = UserPlatform.Web,
        });
        var confirmed = await fixture.Client().MFA.ConfirmRemove2FA(new ConfirmRemove2FAArgs
        {
            UserSig = asked.Data.UserSig, ClientCode = ClientCode, VerificationCode = fixture.StandIn.State.LastCode("mfa.remove@demo.test"),
        });
        // Confirming turns 2FA off entirely, so the next sign-in gives tokens directly.
        Assert.False(confirmed.Data.Enable2FA);
        Assert.NotNull((await Signin("mfa.remove@demo.test")).Data.AccessToken);

        await UserWith2FA("mfa.admin@demo.test");
        // The UserSig from a sign-in held at 2FA names the user for the admin's removal.
        var userSig = (await Signin("mfa.admin@demo.test")).Data.UserSig;
        var admin = await fixture.SignedIn();
        var removed = await admin.MFA.AdminRemoveUserMFA(new AdminRemoveUserMFAArgs { UserSig = userSig, ClientCode = ClientCode });
        Assert.Equal(HttpStatusCode.OK, removed.HttpStatusCode);
        Assert.NotNull((await Signin("mfa.admin@demo.test")).Data.AccessToken);
    }

    [Fact]
    public async Task WrongCodesAreRefused()
    {
        await UserWith2FA("mfa.wrong@demo.test");
        var client = fixture.Client();
        var userSig = (await Signin("mfa.wrong@demo.test")).Data.UserSig;
        await client.Account.MFAOption(new MFAOptionArgs { UserSig = userSig, ClientCode = ClientCode, Option = MFAOption.Email });

        // Each wrong code is refused with its own message, and 2FA is still required afterwards.
        var verify = await client.Account.Verify2FA(new Verify2FAArgs { UserSig = userSig, ClientCode = ClientCode, Option = MFAOption.Email, OTP = "wrong" });
        await client.MFA.Remove2FASetting(new Remove2FASettingArgs { UserMail = "mfa.wrong@demo.test", CaptchaV2 = "v2", CaptchaV3 = "v3", ClientCode = ClientCode });
        // The UserSig here comes from the sign-in, not from Remove2FASetting, whose reply is not
        // kept.
        var confirm = await client.MFA.ConfirmRemove2FA(new ConfirmRemove2FAArgs { UserSig = userSig, ClientCode = ClientCode, VerificationCode = "wrong" });

        Assert.Equal((HttpStatusCode.BadRequest, "Wrong one-time code"), (verify.HttpStatusCode, verify.Message));
        Assert.Equal((HttpStatusCode.BadRequest, "Wrong verification code"), (confirm.HttpStatusCode, confirm.Message));
        Assert.True((await Signin("mfa.wrong@demo.test")).Data.Require2FA);
    }
}
