using System.Net;
using RenriRia;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Args.Organization;
using RenriRia.DataModel.Args.User;

namespace RenriRiaTests;

[Collection("StandIn")]
public class UserTests(StandInFixture fixture)
{
    [Fact]
    public async Task LanguageChangeGivesFreshTokensAndGroupListsFollowTheGroupsMembers()
    {
        var admin = await fixture.SignedIn();
        // Saved so the test can show that the language change returns a different access token.
        var oldToken = admin.Config.Token;
        var language = await admin.User.ChangeLanguage(new ChangeLanguageArgs { Language = Language.Vietnam });
        // All later calls use the new token, because the client now holds it.
        admin.WithToken(language.Data.AccessToken);
        foreach (var email in new[] { "usertests1@demo.test", "usertests2@demo.test" })
        {
            await admin.Organization.CreateUser(new CreateOrgUserArgs { Email = email, Password = "User#Pass2025", Name = email, Phone = "0900000001" });
        }
        // The "usertests" filter matches both new users, in creation order, which the assertions
        // check.
        var staff = (await admin.User.ListOrgStaffForCreateOrAddGroup(new ListOrgStaffForCreateOrAddGroupArgs { Email = "usertests" })).Data.List;
        await admin.Organization.CreateOrgGroupUser(new CreateOrgGroupUserArgs { GroupName = "UserTests lab", UserSigs = [staff[0].UserSig] });
        var group = Assert.Single((await admin.Organization.LoadOrgGroups(new LoadOrgGroupsArgs { Name = "UserTests lab" })).Data.List!);
        // Listing with a GroupSig returns only matching staff who are not yet in that group.
        var canJoin = new ListOrgStaffForCreateOrAddGroupArgs { GroupSig = group.GroupSig, Email = "usertests" };
        var inGroup = new ListUserOnTheGroupArgs { GroupSig = group.GroupSig };

        var membersBefore = await admin.User.ListUserOnTheGroup(inGroup);
        var canJoinBefore = await admin.User.ListOrgStaffForCreateOrAddGroup(canJoin);
        await admin.Organization.AddOrgStaffToGroup(new AddOrgStaffToGroupArgs { GroupId = group.GroupId, UserSigs = [staff[1].UserSig] });
        var membersAfter = await admin.User.ListUserOnTheGroup(inGroup);
        var canJoinAfter = await admin.User.ListOrgStaffForCreateOrAddGroup(canJoin);
        var info = await admin.User.UserInfo(new UserInfoArgs { UserSig = staff[1].UserSig });

        Assert.NotEqual(oldToken, language.Data.AccessToken);
        Assert.Equal(["usertests1@demo.test", "usertests2@demo.test"], staff.Select(s => s.Email));
        Assert.Equal([staff[0].UserSig], membersBefore.Data.List.Select(m => m.UserSig));
        Assert.Equal([staff[1].UserSig], canJoinBefore.Data.List.Select(m => m.UserSig));
        Assert.Equal([staff[0].UserSig, staff[1].UserSig], membersAfter.Data.List.Select(m => m.UserSig));
        // Once the second user joins, no one matching "usertests" is left to add, and the group
        // counts 2 members.
        Assert.Equal((0, 2), (canJoinAfter.Data.TotalCount, membersAfter.Data.TotalCount));
        Assert.Equal(("usertests2@demo.test", staff[1].UserSig), (info.Data.Email, info.Data.UserSig));
    }

    [Fact]
    public async Task AnUnknownGroupOrUserIsRefused()
    {
        var user = (await fixture.SignedIn()).User;

        // An unknown signature comes back as a BadRequest result with a message, not as a thrown
        // exception.
        var members = await user.ListUserOnTheGroup(new ListUserOnTheGroupArgs { GroupSig = "no-group" });
        var staff = await user.ListOrgStaffForCreateOrAddGroup(new ListOrgStaffForCreateOrAddGroupArgs { GroupSig = "no-group" });
        var info = await user.UserInfo(new UserInfoArgs { UserSig = "no-user" });

        Assert.Equal((HttpStatusCode.BadRequest, "Unknown group"), (members.HttpStatusCode, members.Message));
        Assert.Equal((HttpStatusCode.BadRequest, "Unknown group"), (staff.HttpStatusCode, staff.Message));
        Assert.Equal((HttpStatusCode.BadRequest, "Unknown user"), (info.HttpStatusCode, info.Message));
    }

    [Fact]
    public async Task WithoutATokenNothingIsSent()
    {
        // With no token, the client throws ArgumentException instead of sending the request.
        await Assert.ThrowsAsync<ArgumentException>(() => fixture.Client().User.ChangeLanguage(new ChangeLanguageArgs { Language = Language.Japanese }));
    }
}
