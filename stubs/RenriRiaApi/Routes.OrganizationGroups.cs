// Stand-in of the RenriRia API server: an organization's groups of users, and the templates
// granted to them.
using RenriRia.DataModel.Request.Organization;
using RenriRia.DataModel.Result.Organization;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesOrganizationGroups()
    {
        Map<CreateOrgGroupUserRequest>("POST", "OrgManager/CreateOrgGroupUser", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            if (string.IsNullOrEmpty(request.GroupName))
            {
                throw new Refused("GroupName is required");
            }
            var group = new Group { Id = State.NextId(), GroupSig = State.NewSig(), ClientCode = org.ClientCode, Name = request.GroupName, CreatedBy = caller.Account.Name };
            group.Members.AddRange((request.UserSigs ?? new()).Distinct().Select(sig => State.OrgUser(org, sig)));
            State.Groups.Add(group);
            return Ok(new CreateOrgGroupUserResult());
        });

        Map<LoadOrgGroupsRequest>("POST", "OrgManager/LoadOrgGroups", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var groups = State.Groups.Where(g => g.ClientCode == org.ClientCode
                && State.Matches(g.Name, request.Name)).ToList();
            return Ok(new LoadOrgGroupsResult.LoadOrgGroupsView
            {
                List = State.Page(groups, request.Page, request.PageSize).Select(GroupView).ToList(),
                TotalCount = groups.Count,
                PageSize = request.PageSize,
            });
        });

        Map<AddOrgStaffToGroupRequest>("POST", "OrgManager/AddOrgStaffToGroup", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var group = State.OrgGroup(org, request.GroupId);
            group.Members.AddRange(OrgUsers(org, request.UserSigs).Where(u => !group.Members.Contains(u)));
            return Ok(new AddOrgStaffToGroupResult());
        });

        Map<RemoveOrgStaffFromGroupRequest>("POST", "OrgManager/RemoveOrgStaffFromGroup", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var group = State.OrgGroup(org, request.GroupId);
            var users = OrgUsers(org, request.UserSigs);
            if (users.Any(u => !group.Members.Contains(u)))
            {
                throw new Refused("Not a member of the group");
            }
            group.Members.RemoveAll(users.Contains);
            return Ok(new RemoveOrgStaffFromGroupResult());
        });

        Map<UpdateOrgGroupNameRequest>("PUT", "OrgManager/UpdateOrgGroupName", (request, caller) =>
        {
            var group = State.OrgGroup(State.ManagedOrg(caller.Account, request.ClientCode), request.GroupId);
            if (string.IsNullOrEmpty(request.Name))
            {
                throw new Refused("Name is required");
            }
            group.Name = request.Name;
            return Ok(State.Copy<UpdateOrgGroupNameResult>(GroupView(group)));
        });

        Map<DeleteOrgGroupRequest>("DELETE", "OrgManager/DeleteOrgGroup", (request, caller) =>
        {
            State.Groups.Remove(State.OrgGroup(State.ManagedOrg(caller.Account, request.ClientCode), request.GroupId));
            return Ok(new DeleteOrgGroupResult());
        });

        Map<GrantPermissionsGroupOrgStaffFunctionRequest>("PUT", "OrgManager/GrantPermissionsGroupOrgStaffFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            State.OrgGroup(org, request.GroupSig).StaffTemplate = Grant(State.OrgTemplate(org, request.TemplateOrgUserFunctionSig), request.FromDate, request.ToDate);
            return Ok(new GrantPermissionsGroupOrgStaffFunctionResult());
        });

        Map<ExtendTemplateOrgStaffGroupFunctionRequest>("PUT", "OrgManager/ExtendTemplateOrgStaffGroupFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var grant = GrantOf(State.OrgGroup(org, request.GroupSig).StaffTemplate, request.TemplateOrgUserFunctionSig);
            (grant.FromDate, grant.ToDate) = (request.FromDate ?? grant.FromDate, request.ToDate ?? grant.ToDate);
            return Ok(new ExtendTemplateOrgStaffGroupFunctionResult());
        });

        Map<RevokeTemplateOrgStaffGroupFunctionRequest>("DELETE", "OrgManager/RevokeTemplateOrgStaffGroupFunction", (request, caller) =>
        {
            var group = State.OrgGroup(State.ManagedOrg(caller.Account, request.ClientCode), request.GroupSig);
            GrantOf(group.StaffTemplate, request.TemplateOrgUserFunctionSig);
            group.StaffTemplate = null;
            return Ok(new RevokeTemplateOrgStaffGroupFunctionResult());
        });

        Map<LoadOrgStaffGroupPermissionsFunctionRequest>("POST", "OrgManager/LoadOrgStaffGroupPermissionsFunction", (request, caller) =>
        {
            var group = State.OrgGroup(State.ManagedOrg(caller.Account, request.ClientCode), request.GroupSig);
            return Ok(new LoadOrgStaffGroupPermissionsFunctionResult
            {
                TemplateId = group.StaffTemplate?.Template.Id,
                Template = TemplateUse(group.StaffTemplate),
                List = GrantedFunctions(group.StaffTemplate).Select(State.Copy<RenriRia.DataModel.Models.OrgModels.OrgGroupFunctionView>).ToList(),
            });
        });
    }

    private static LoadOrgGroupsResult.UserGroupView GroupView(Group group) => new LoadOrgGroupsResult.UserGroupView
    {
        GroupId = group.Id, GroupSig = group.GroupSig, GroupName = group.Name, CreatedBy = group.CreatedBy, Member = group.Members.Count, CreatedDate = group.CreatedDate,
    };
}
