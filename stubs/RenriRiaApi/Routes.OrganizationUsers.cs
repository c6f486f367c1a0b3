// Stand-in of the RenriRia API server: an organization's id and users, and its messages to them.
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Request.Organization;
using RenriRia.DataModel.Result.Organization;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesOrganizationUsers()
    {
        MapPlain<GetOrgIdRequest>("GET", "Org/GetId", (request, caller) => Ok(new GetOrgIdResult { OrgId = State.Org(request.ClientCode).OrgId }), open: true);

        Map<CreateOrgUserRequest>("POST", "OrgManager/CreateUser", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            if (string.IsNullOrEmpty(request.Email) || string.IsNullOrEmpty(request.Password) || string.IsNullOrEmpty(request.Phone))
            {
                throw new Refused("Email, Password and Phone are required", new CreateOrgUserError
                {
                    Email = Missing(request.Email, "Email"), Password = Missing(request.Password, "Password"), Phone = Missing(request.Phone, "Phone"),
                });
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
                && State.Matches(a.Name, request.Name)
                && State.Matches(a.Email, request.Email)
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

        Map<RemoveOrgUserRequest>("DELETE", "OrgManager/RemoveUserFromOrg", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var users = OrgUsers(org, request.UserSigs, new RemoveOrgUserError { UserSigs = "UserSigs are required" });
            if (users.Contains(caller.Account))
            {
                throw new Refused("An admin cannot remove itself", new RemoveOrgUserError { UserSigs = caller.Account.UserSig });
            }
            State.Accounts.RemoveAll(users.Contains);
            State.Groups.ForEach(g => g.Members.RemoveAll(users.Contains));
            foreach (var token in State.Sessions.Where(s => users.Contains(s.Value.Account)).Select(s => s.Key).ToList())
            {
                State.Sessions.Remove(token);
            }
            return Ok(new RemoveOrgUserResult());
        });

        Map<ChangeLockedOrgUserRequest>("POST", "OrgManager/ChangeUserLocked", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            foreach (var user in OrgUsers(org, request.UserSigs, new ChangeLockedOrgUserErrors { UserSigs = "UserSigs are required" }))
            {
                user.OrgStatus = request.IsLocked == true ? UserStatus.Locked : UserStatus.Active;
            }
            return Ok(new ChangeLockedOrgUserResult());
        });

        Map<ChangeOrgStaffStatusRequest>("PUT", "OrgManager/ChangeOrgStaffStatus", (request, caller) =>
        {
            var user = State.OrgUser(State.ManagedOrg(caller.Account, request.ClientCode), request.UserSig);
            if (request.Status is null or OrgStaffStatus.All)
            {
                throw new Refused("Status is required");
            }
            user.OrgStatus = (UserStatus)request.Status.Value;
            return Ok(new ChangeOrgStaffStatusResult());
        });

        Map<CheckRoleOrgUserRequest>("POST", "OrgManager/CheckUserRole", (request, caller) =>
        {
            var org = State.MemberOrg(caller.Account, request.ClientCode);
            var user = string.IsNullOrEmpty(request.UserSig) ? caller.Account : State.OrgUser(org, request.UserSig);
            return Ok(new CheckRoleOrgUserResult { IsUserRole = user.OrgRole == request.Role });
        });

        // Also answers UserService's UserInfoRequest, which sends only UserSig.
        Map<UserOrgInfoRequest>("POST", "User/UserInfo", (request, caller) =>
        {
            var user = State.OrgUser(State.Org(caller.Account.ClientCode), request.UserSig);
            return Ok(new UserOrgResult.UserResultView
            {
                UserId = user.Id, UserSig = user.UserSig, UserLogin = user.Email, Account = user.Email, Email = user.Email,
                Name = user.Name, FirstName = user.FirstName, LastName = user.LastName, Phone = user.Phone,
                Verified = user.Verified, Status = (int)user.OrgStatus, Attribute = (int)user.OrgRole, CreatedDate = user.JoinedDate,
            });
        });

        Map<CreateOrgUserNotiRequest>("POST", "OrgManager/CreateNotification", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            if (string.IsNullOrEmpty(request.Message))
            {
                throw new Refused("Message is required", new CreateOrgUserNotiError { Message = "Message is required" });
            }
            var to = request.ToAll == true ? State.Recipients(org.ClientCode, null, null, true)
                : OrgUsers(org, request.ToSignatures, new CreateOrgUserNotiError { ToSignatures = "ToSignatures are required" });
            State.Send(org.ClientCode, caller.Account, request.Message, null, to).ByOrgManager = true;
            return Ok(new CreateOrgUserNotiResult());
        });

        Map<LoadOrgUserNotiRequest>("POST", "OrgManager/LoadNotifications", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var notes = State.StaffNotifications(org).Where(n => State.Matches(n.Message, request.Message)).ToList();
            return Ok(new LoadOrgUserNotiResult.OrgUserNotiResult
            {
                List = State.Page(notes, request.Page, request.PageSize).Select(n => new LoadOrgUserNotiResult.OrgUserNotiItem
                {
                    NotiSig = n.NotiSig, SenderName = n.Sender.Name, Message = n.Message, SendUserQuantity = n.Deliveries.Count, Status = NotiStatus.Active, OnDate = n.OnDate,
                }).ToList(),
                TotalCount = notes.Count,
                PageSize = request.PageSize ?? RenriRia.CommonTypes.Consts.PageSize,
            });
        });

        Map<RemoveOrgUserNotiRequest>("DELETE", "OrgManager/DeleteNotification", (request, caller) =>
        {
            var notes = State.StaffNotifications(State.ManagedOrg(caller.Account, request.ClientCode));
            if (request.Signatures == null || request.Signatures.Count == 0 || request.Signatures.Any(sig => notes.All(n => n.NotiSig != sig)))
            {
                throw new Refused("Unknown notification", new RemoveOrgUserNotiError { Signatures = "Unknown notification" });
            }
            State.Notifications.RemoveAll(n => notes.Contains(n) && request.Signatures.Contains(n.NotiSig));
            return Ok(new RemoveOrgUserNotiResult());
        });
    }

    /// <summary>
    /// "X is required" when the value is empty, else null.
    /// </summary>
    private static string Missing(string? value, string name) => string.IsNullOrEmpty(value) ? name + " is required" : null!;

    /// <summary>
    /// The organization's users named by a list of UserSigs, refused with the error when the list
    /// is empty.
    /// </summary>
    private List<Account> OrgUsers(Organization org, List<string>? userSigs, object? error = null)
    {
        if (userSigs == null || userSigs.Count == 0)
        {
            throw new Refused("No users given", error);
        }
        return userSigs.Distinct().Select(sig => State.OrgUser(org, sig)).ToList();
    }
}
