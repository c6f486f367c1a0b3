// Stand-in of the RenriRia API server: an organization's users.
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Request.Organization;
using RenriRia.DataModel.Result.Organization;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesOrganizationUsers()
    {
        Map<CreateOrgUserRequest>("POST", "OrgManager/CreateUser", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            if (string.IsNullOrEmpty(request.Email) || string.IsNullOrEmpty(request.Password) || string.IsNullOrEmpty(request.Phone))
            {
                throw new Refused("Email, Password and Phone are required", new CreateOrgUserError { Email = request.Email, Phone = request.Phone });
            }
            if (State.Accounts.Any(a => a.Email == request.Email && a.ClientCode == org.ClientCode))
            {
                throw new Refused("Email is taken", new CreateOrgUserError { Email = "Email is taken" });
            }
            State.Accounts.Add(new Account
            {
                Id = State.NextId(), UserSig = State.NewSig(), ClientCode = org.ClientCode, Verified = true,
                Email = request.Email, Password = request.Password, Name = request.Name ?? request.Email,
                FirstName = request.FirstName, LastName = request.LastName, Phone = request.Phone,
            });
            return Ok(new CreateOrgUserResult());
        });

        Map<LoadOrgUserRequest>("POST", "OrgManager/ListUserInOrg", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var users = State.Accounts.Where(a => a.ClientCode == org.ClientCode && a.Verified
                && (string.IsNullOrEmpty(request.Name) || a.Name.Contains(request.Name, StringComparison.OrdinalIgnoreCase))
                && (string.IsNullOrEmpty(request.Email) || a.Email.Contains(request.Email, StringComparison.OrdinalIgnoreCase))
                && (request.Status == null || a.OrgStatus == request.Status)
                && (request.SystemStatus == null || a.OrgStatus == request.SystemStatus)
                && (request.Role == null || a.OrgRole == request.Role)).ToList();
            return Ok(new LoadOrgUserResult.OrgUserResult
            {
                List = State.Page(users, request.Page, request.PageSize).Select(a => new LoadOrgUserResult.OrgUserItem
                {
                    UserSig = a.UserSig, UserLogin = a.Email, Phone = a.Phone, Name = a.Name, Email = a.Email,
                    Status = a.OrgStatus, SystemStatus = a.OrgStatus, Role = a.OrgRole,
                }).ToList(),
                TotalCount = users.Count,
                PageSize = request.PageSize ?? RenriRia.CommonTypes.Consts.PageSize,
            });
        });

        // Also answers UserService's UserInfoRequest, which sends only UserSig.
        Map<UserOrgInfoRequest>("POST", "User/UserInfo", (request, caller) =>
        {
            var user = State.User(request.UserSig);
            return Ok(new UserOrgResult.UserResultView
            {
                UserId = user.Id, UserSig = user.UserSig, UserLogin = user.Email, Account = user.Email, Email = user.Email,
                Name = user.Name, FirstName = user.FirstName, LastName = user.LastName, Phone = user.Phone,
                Verified = user.Verified, Status = (int)user.OrgStatus, Attribute = (int)user.OrgRole, CreatedDate = user.CreatedDate,
            });
        });
    }
}
