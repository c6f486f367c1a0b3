// Stand-in of the RenriRia API server: a device's language, and the organization's staff in and
// out of a group. User/UserInfo is answered in Routes.OrganizationUsers.cs.
using RenriRia.DataModel.Models.UserModels;
using RenriRia.DataModel.Request.User;
using RenriRia.DataModel.Result.User;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesUser()
    {
        Map<ChangeLanguageRequest>("PUT", "User/ChangeLanguage", (request, caller) =>
        {
            if (string.IsNullOrEmpty(request.DeviceId))
            {
                throw new Refused("DeviceId is required");
            }
            caller.Account.DeviceLanguages[request.DeviceId] = request.Language;
            var session = State.SignIn(caller.Account, request.DeviceId);
            return Ok(new ChangeLanguageResult { AccessToken = session.AccessToken, RefreshToken = session.RefreshToken });
        });

        Map<ListOrgStaffForCreateOrAddGroupRequest>("GET", "User/ListOrgStaffForCreateOrAddGroup", (request, caller) =>
        {
            var org = State.Org(request.ClientCode);
            var members = request.GroupSig == null ? new List<Account>() : State.Group(request.GroupSig).Members;
            var (list, total) = MemberPage(State.Accounts.Where(a => a.ClientCode == org.ClientCode && a.Verified && !members.Contains(a)),
                request.UserLogin, request.Name, request.Email, request.Page, request.PageSize);
            return Ok(new ListOrgStaffForCreateOrAddGroupResult.ListOrgStaffForCreateOrAddGroupView { List = list, TotalCount = total });
        });

        Map<ListUserOnTheGroupRequest>("GET", "User/ListUserOnTheGroup", (request, caller) =>
        {
            var (list, total) = MemberPage(State.Group(request.GroupSig).Members, request.UserLogin, request.Name, request.Email, request.Page, request.PageSize);
            return Ok(new ListUserOnTheGroupResult { List = list, TotalCount = total });
        });
    }

    /// <summary>
    /// One page of the users that match the filters (the login is the email), and how many match.
    /// </summary>
    private static (List<UserGroupMemberInfo>, int) MemberPage(IEnumerable<Account> users, string? userLogin, string? name, string? email, int? page, int? pageSize)
    {
        var found = users.Where(a => State.Matches(a.Email, userLogin) && State.Matches(a.Name, name) && State.Matches(a.Email, email)).ToList();
        return (State.Page(found, page, pageSize).Select(a => new UserGroupMemberInfo
        {
            UserSig = a.UserSig, UserLogin = a.Email, Name = a.Name, Phone = a.Phone, Email = a.Email,
        }).ToList(), found.Count);
    }
}
