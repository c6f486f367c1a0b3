using System.Net;
using RenriRia;
using RenriRia.DataModel.Args.Organization;
using RenriRia.RenriRiaClient;

namespace RenriRiaTests;

[Collection("StandIn")]
public class OrganizationTests(StandInFixture fixture)
{
    private const string Password = "User#Pass2025";

    /// <summary>
    /// Creates a user of the organization and finds its UserSig by email.
    /// </summary>
    private static async Task<string> NewUser(IRenriRiaClient admin, string email)
    {
        var created = await admin.Organization.CreateUser(new CreateOrgUserArgs { Email = email, Password = Password, Name = email, Phone = "0900000000" });
        Assert.Equal(HttpStatusCode.OK, created.HttpStatusCode);
        var loaded = await admin.Organization.LoadUsers(new LoadOrgUserArgs { Email = email });
        return Assert.Single(loaded.Data.List).UserSig;
    }

    [Fact]
    public async Task GroupsAreCreatedAndGainMembers()
    {
        var admin = await fixture.SignedIn();
        var first = await NewUser(admin, "group1@demo.test");
        var second = await NewUser(admin, "group2@demo.test");
        await fixture.SignedIn("group1@demo.test", Password);

        await admin.Organization.CreateOrgGroupUser(new CreateOrgGroupUserArgs { GroupName = "Ops", UserSigs = [first] });
        var group = Assert.Single((await admin.Organization.LoadOrgGroups(new LoadOrgGroupsArgs { Name = "Ops" })).Data.List!);
        var added = await admin.Organization.AddOrgStaffToGroup(new AddOrgStaffToGroupArgs { GroupId = group.GroupId, UserSigs = [second] });

        Assert.Equal(HttpStatusCode.OK, added.HttpStatusCode);
        Assert.Equal(2, (await admin.Organization.LoadOrgGroups(new LoadOrgGroupsArgs { Name = "Ops" })).Data.List![0].Member);
        var info = await admin.Organization.UserInfo(new UserOrgInfoArgs { UserSig = second, ClientCode = StandInFixture.ClientCode });
        Assert.Equal("group2@demo.test", info.Data.Email);
    }
}
