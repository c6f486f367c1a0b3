// Stand-in of the RenriRia API server: an organization's groups of users.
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
            group.Members.AddRange((request.UserSigs ?? new()).Select(sig => State.OrgUser(org, sig)));
            State.Groups.Add(group);
            return Ok(new CreateOrgGroupUserResult());
        });

        Map<LoadOrgGroupsRequest>("POST", "OrgManager/LoadOrgGroups", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var groups = State.Groups.Where(g => g.ClientCode == org.ClientCode
                && (string.IsNullOrEmpty(request.Name) || g.Name.Contains(request.Name, StringComparison.OrdinalIgnoreCase))).ToList();
            return Ok(new LoadOrgGroupsResult.LoadOrgGroupsView
            {
                List = State.Page(groups, request.Page, request.PageSize).Select(g => new LoadOrgGroupsResult.UserGroupView
                {
                    GroupId = g.Id, GroupSig = g.GroupSig, GroupName = g.Name, CreatedBy = g.CreatedBy, Member = g.Members.Count, CreatedDate = g.CreatedDate,
                }).ToList(),
                TotalCount = groups.Count,
                PageSize = request.PageSize,
            });
        });

        Map<AddOrgStaffToGroupRequest>("POST", "OrgManager/AddOrgStaffToGroup", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode);
            var group = State.OrgGroup(org, request.GroupId);
            var users = (request.UserSigs ?? new()).Select(sig => State.OrgUser(org, sig)).ToList();
            group.Members.AddRange(users.Distinct().Where(u => !group.Members.Contains(u)));
            return Ok(new AddOrgStaffToGroupResult());
        });
    }
}
