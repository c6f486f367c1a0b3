using System.ComponentModel.DataAnnotations;
using System.Net;
using RenriRia;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Args.Account;
using RenriRia.DataModel.Args.Notification;
using RenriRia.DataModel.Args.Organization;
using RenriRia.DataModel.Models.OrgModels;
using RenriRia.RenriRiaClient;
using Manage = RenriRia.DataModel.Args.Organization.ManageOrgStaffFunctionArgs;

namespace RenriRiaTests;

[Collection("StandIn")]
public class OrganizationTests(StandInFixture fixture)
{
    /// <summary>
    /// Password shared by every user NewUsers creates, so a test can sign in as any of them through
    /// fixture.SignedIn.
    /// </summary>
    private const string Password = "User#Pass2025";

    /// <summary>
    /// Creates users of the organization, with emails unique to this run, and finds their UserSigs.
    /// </summary>
    private static async Task<List<string>> NewUsers(IRenriRiaClient admin, string tag, int count)
    {
        // Appends the first 8 characters of a fresh GUID in "N" format (no hyphens). The tag, and
        // every email built from it, then differs between runs and tests: "users" becomes a
        // 13-character prefix such as "users" plus eight hex digits.
        tag += Guid.NewGuid().ToString("N")[..8];
        for (var i = 0; i < count; i++)
        {
            var created = await admin.Organization.CreateUser(new CreateOrgUserArgs { Email = $"{tag}-{i}@demo.test", Password = Password, Name = $"{tag} {i}", Phone = "0900000000" });
            Assert.Equal(HttpStatusCode.OK, created.HttpStatusCode);
        }
        // Finds the new users by filtering on the tag. The tests index the result as users[0] and
        // users[1] and expect page 2 to hold users[1], so they rely on the list coming back in
        // creation order.
        var loaded = await admin.Organization.LoadUsers(new LoadOrgUserArgs { Email = tag });
        return loaded.Data.List.Select(u => u.UserSig).ToList();
    }

    /// <summary>
    /// Creates a template that grants only the UserManager group's LoadUser function, and returns
    /// its signature. The grant and revoke tests pass that signature back, and they expect this
    /// ToDate to be echoed unchanged.
    /// </summary>
    private static async Task<string> NewTemplate(IRenriRiaClient admin, string name) =>
        (await admin.Organization.CreateOrgStaffTemplateFunction(new Manage.CreateOrgStaffTemplateFunctionsRequest
        {
            Name = name, ToDate = 2000000000000,
            Functions = [new UserGroupFunctionView { Group = UserGroupFunction.UserManager, Functions = [new UseFunctionView { Type = UserFunction.LoadUser }] }],
        })).Data.Signature!;

    [Fact]
    public async Task UsersAreCreatedLoadedLockedRemovedAndNotified()
    {
        var admin = await fixture.SignedIn();
        var org = admin.Organization;
        var users = await NewUsers(admin, "users", 2);
        var email = (await org.UserInfo(new UserOrgInfoArgs { UserSig = users[0], ClientCode = StandInFixture.ClientCode })).Data.Email;
        // A second client signed in as the first new user. The test uses it to check that locks
        // and notifications reach the user's own view.
        var member = await fixture.SignedIn(email, Password);

        // email[..13] is exactly the run-unique tag ("users" plus 8 characters), so it matches
        // both new users. With PageSize 1, page 2 holds only the second user, while TotalCount
        // still counts both.
        var page = await org.LoadUsers(new LoadOrgUserArgs { Email = email[..13], Page = 2, PageSize = 1 });
        Assert.Equal((2, users[1]), (page.Data.TotalCount, Assert.Single(page.Data.List).UserSig));
        await org.ChangeLockedUsers(new ChangeLockedOrgUserArgs { UserSigs = [users[0]], IsLocked = true });
        Assert.Equal(UserStatus.Locked, (await org.LoadUsers(new LoadOrgUserArgs { Email = email })).Data.List[0].Status);
        // Signs in from a fresh client with no token. The locked account must be refused with
        // BadRequest and no access token.
        var lockedSignin = await fixture.Client().Account.Signin(new SigninArgs { Email = email, Password = Password, ClientCode = StandInFixture.ClientCode });
        Assert.Equal((HttpStatusCode.BadRequest, null), (lockedSignin.HttpStatusCode, lockedSignin.Data?.AccessToken));
        // Locking does not strip the account's User role.
        Assert.True((await org.CheckRoleUser(new CheckRoleOrgUserArgs { UserSig = users[0], Role = OrgStaffRoleAttributes.User })).Data.IsUserRole);
        await org.RemoveUsers(new RemoveOrgUserArgs { UserSigs = [users[1]] });
        // After the second user is removed, the tag filter counts only the first.
        Assert.Equal(1, (await org.LoadUsers(new LoadOrgUserArgs { Email = email[..13] })).Data.TotalCount);

        // The message is set to the run-unique email, so the Message filter below finds only this
        // run's notification.
        await org.CreateUserNotification(new CreateOrgUserNotiArgs { Message = email, ToSignatures = [users[0]] });
        var note = Assert.Single((await org.LoadUserNotifications(new LoadOrgUserNotiArgs { Message = email })).Data.List);
        Assert.Equal(1, note.SendUserQuantity);
        // The member sees the notification under the same signature that the admin's listing
        // reports.
        Assert.Contains((await member.Notification.LoadNotifications(new LoadNotificationArgs { Page = 1 })).Data.List, n => n.Signature == note.NotiSig);
        await org.RemoveNotifications(new RemoveOrgUserNotiArgs { Signatures = [note.NotiSig] });
        Assert.Empty((await org.LoadUserNotifications(new LoadOrgUserNotiArgs { Message = email })).Data.List);
        // The member is a new user, so once this notification is removed their first page must be
        // completely empty.
        Assert.Empty((await member.Notification.LoadNotifications(new LoadNotificationArgs { Page = 1 })).Data.List);
    }

    [Fact]
    public async Task TemplateIsGrantedLoadedAndRevoked()
    {
        var admin = await fixture.SignedIn();
        var org = admin.Organization;
        var userSig = (await NewUsers(admin, "grant", 1))[0];
        var template = await NewTemplate(admin, "Readers");
        var email = (await org.UserInfo(new UserOrgInfoArgs { UserSig = userSig, ClientCode = StandInFixture.ClientCode })).Data.Email;
        var member = await fixture.SignedIn(email, Password);

        // Grants the template by signature. The member's permissions and function list should then
        // reflect only LoadUser.
        await org.GrantOrgStaffFunction(new Manage.GrantPermissionsOrgStaffFunctionRequest { UserSig = userSig, TemplateOrgStaffFunctionSig = template });
        var permissions = (await org.LoadOrgStaffPermissionsFunction(new Manage.LoadOrgStaffPermissionsFunctionRequest { UserSig = userSig })).Data;
        Assert.Equal(("Readers", 2000000000000), (permissions.Template.TemplateName, permissions.Template.ToDate));
        Assert.Equal(UserFunction.LoadUser, Assert.Single(Assert.Single(permissions.List).Functions).Type);
        var functions = (await member.Account.GetFunctions(new GetFunctionArgs())).Data.Functions;
        Assert.Equal(UserFunction.LoadUser, Assert.Single(Assert.Single(functions).Functions).Type);

        await org.RevokeOrgStaffTemplateFunction(new Manage.RevokeTemplateOrgStaffFunctionRequest { UserSig = userSig, TemplateOrgStaffFunctionSig = template });
        // Revoking clears the user's template link, and the member's own function list goes empty.
        Assert.Null((await org.LoadOrgStaffPermissionsFunction(new Manage.LoadOrgStaffPermissionsFunctionRequest { UserSig = userSig })).Data.TemplateId);
        Assert.Empty((await member.Account.GetFunctions(new GetFunctionArgs())).Data.Functions);
    }

    [Fact]
    public async Task GroupGainsMemberAndTemplateIsRenamedAndDeleted()
    {
        var admin = await fixture.SignedIn();
        var org = admin.Organization;
        var userSig = (await NewUsers(admin, "group", 1))[0];
        // Putting the user's signature in the group name makes it unique, so the Name filter below
        // finds exactly this group.
        var name = "Ops " + userSig;
        await org.CreateOrgGroupUser(new CreateOrgGroupUserArgs { GroupName = name });
        var group = Assert.Single((await org.LoadOrgGroups(new LoadOrgGroupsArgs { Name = name })).Data.List!);

        // Adding members uses the numeric GroupId, while granting and loading group permissions
        // use the GroupSig string.
        await org.AddOrgStaffToGroup(new AddOrgStaffToGroupArgs { GroupId = group.GroupId, UserSigs = [userSig] });
        await org.GrantPermissionsGroupOrgStaffFunction(new GrantPermissionsGroupOrgStaffFunctionArgs { GroupSig = group.GroupSig!, TemplateOrgUserFunctionSig = await NewTemplate(admin, name) });
        var permissions = (await org.LoadOrgStaffGroupPermissionsFunction(new LoadOrgStaffGroupPermissionsFunctionArgs { GroupSig = group.GroupSig! })).Data;
        Assert.Equal((name, UserGroupFunction.UserManager), (permissions.Template.TemplateName, Assert.Single(permissions.List).Group));

        var renamed = await org.UpdateOrgGroupName(new UpdateOrgGroupNameArgs { ClientCode = StandInFixture.ClientCode, GroupId = group.GroupId, Name = name + "!" });
        // The rename response reports the member added above, so Member is 1.
        Assert.Equal((name + "!", 1), (renamed.Data.GroupName, renamed.Data.Member));
        await org.DeleteOrgGroup(new DeleteOrgGroupArgs { GroupId = group.GroupId });
        // After deletion, filtering by the old name, which is a prefix of the new one, finds
        // nothing.
        Assert.Empty((await org.LoadOrgGroups(new LoadOrgGroupsArgs { Name = name })).Data.List!);
    }

    [Fact]
    public async Task AttributesLanguageAndMailSettingsAreKept()
    {
        var admin = await fixture.SignedIn();
        var org = admin.Organization;
        // These settings belong to the whole organization and stay in place for later tests in the
        // collection, which run one at a time.
        await org.SetOrgAttributes(new OrgAttributesArgs.SetOrgAttributesRequest { FileExtensionsUpload = [".csv"], EnableCaptcha = true });
        var attributes = (await org.GetOrgAttributes(new OrgAttributesArgs.GetOrgAttributesRequest())).Data;
        Assert.Equal(".csv", Assert.Single(attributes.FileExtensionsUpload!));
        Assert.True(attributes.EnableCaptcha);
        // The organization language is read through a client with no token.
        Assert.Equal(Language.English, (await fixture.Client().Organization.GetOrgLanguage(new GetOrgLanguageArgs())).Data.Language);

        // A GUID-based server name picks out this run's setting among any others already stored.
        var server = "smtp." + Guid.NewGuid().ToString("N");
        await org.CreateEmailSetting(new MailOptionConfigArgs { ProviderType = EmailOption.SMTP, SmtpServer = server, SmtpPort = 587 });
        // A PageSize of 100 brings the settings back in one page. Single throws unless exactly one
        // of them has this server.
        var setting = (await org.OrgMailSetting(new OrgMailSettingArgs { ClientCode = StandInFixture.ClientCode, PageSize = 100 })).Data.List!.Single(m => m.SmtpServer == server);
        await org.ActiveEmailSetting(new ActiveEmailSettingArgs { Signature = setting.Signature! });
        var active = (await org.OrgMailSetting(new OrgMailSettingArgs { ClientCode = StandInFixture.ClientCode, PageSize = 100 })).Data.List!;
        // After activation, exactly one setting is active, and it is this one.
        Assert.Equal(setting.Signature, Assert.Single(active, m => m.IsActive).Signature);
        await org.DeleteEmailSetting(new DeleteEmailSettingArgs { Signature = setting.Signature! });
        Assert.DoesNotContain((await org.OrgMailSetting(new OrgMailSettingArgs { ClientCode = StandInFixture.ClientCode, PageSize = 100 })).Data.List!, m => m.SmtpServer == server);
    }

    [Fact]
    public async Task EmptyRequiredFieldOrMissingTokenThrowsBeforeSending()
    {
        var admin = await fixture.SignedIn();
        // RemoveOrgUserArgs without UserSigs fails validation.
        await Assert.ThrowsAsync<ValidationException>(() => admin.Organization.RemoveUsers(new RemoveOrgUserArgs()));
        // UpdateOrgGroupNameArgs without a Name fails validation.
        await Assert.ThrowsAsync<ValidationException>(() => admin.Organization.UpdateOrgGroupName(new UpdateOrgGroupNameArgs { ClientCode = StandInFixture.ClientCode, GroupId = 1 }));
        // A client built without a token throws ArgumentException.
        await Assert.ThrowsAsync<ArgumentException>(() => fixture.Client().Organization.LoadUsers(new LoadOrgUserArgs()));
    }
}
