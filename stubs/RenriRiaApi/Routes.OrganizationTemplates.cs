// Stand-in of the RenriRia API server: an organization's staff permission templates, and the
// templates and function groups granted to its users.
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;
using RenriRia.DataModel.Request.Organization;
using RenriRia.DataModel.Result.Organization;
using StaffResult = RenriRia.DataModel.Result.Organization.LoadOrgStaffPermissionsFunctionResult;
using AssignResult = RenriRia.DataModel.Result.Organization.LoadOrgAssignPermissionsFunctionResult;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesOrganizationTemplates()
    {
        Map<TemplateOrgUserFunctionsRequest>("POST", "OrgManager/TemplateOrgStaffFunctions", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var templates = org.Templates.Where(t => (request.TemplateId == null || t.Id == request.TemplateId)
                && State.Matches(t.Name, request.Name)).ToList();
            return Ok(new TemplateOrgUserFunctionsResult.TemplateOrgUserFunctionsResultView
            {
                TotalCount = templates.Count,
                List = State.Page(templates, request.Page, request.PageSize).Select(State.Copy<TemplateOrgUserFunctionsResult.TemplateOrgStaffFunctionView>).ToList(),
            });
        });

        Map<CreateOrgStaffTemplateFunctionRequest>("POST", "OrgManager/CreateOrgStaffTemplateFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var template = new PermissionTemplate { Id = State.NextId(), Signature = State.NewSig(), OnDate = State.Now(), CreatedById = caller.Account.Id };
            org.Templates.Add(SetTemplate(template, request.Name, request.FromDate, request.ToDate, request.Functions));
            return Ok(State.Copy<CreateOrgStaffTemplateFunctionResult.CreateOrgStaffTemplateFunctionView>(template));
        });

        Map<UpdateOrgStaffTemplateFunctionRequest>("PUT", "OrgManager/UpdateTemplateOrgStaffFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var template = SetTemplate(State.OrgTemplate(org, request.Signature), request.Name, request.FromDate, request.ToDate, request.Functions);
            template.OnDate = State.Now();
            return Ok(State.Copy<UpdateOrgStaffTemplateFunctionResult.UpdateOrgStaffTemplateFunctionView>(template));
        });

        Map<DeleteTemplateOrgStaffFunctionRequest>("DELETE", "OrgManager/DeleteTemplateOrgStaffFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var template = State.OrgTemplate(org, request.Signature);
            org.Templates.Remove(template);
            State.Accounts.Where(a => a.StaffTemplate?.Template == template).ToList().ForEach(a => a.StaffTemplate = null);
            State.Groups.Where(g => g.StaffTemplate?.Template == template).ToList().ForEach(g => g.StaffTemplate = null);
            return Ok(new DeleteTemplateOrgStaffFunctionResult());
        });

        Map<GrantPermissionsOrgStaffFunctionRequest>("PUT", "OrgManager/GrantPermissionsOrgStaffFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var user = State.OrgUser(org, request.UserSig);
            if (string.IsNullOrEmpty(request.TemplateOrgStaffFunctionSig) && (request.Permissions == null || request.Permissions.Count == 0))
            {
                throw new Refused("A template or permissions are required");
            }
            if (!string.IsNullOrEmpty(request.TemplateOrgStaffFunctionSig))
            {
                user.StaffTemplate = Grant(State.OrgTemplate(org, request.TemplateOrgStaffFunctionSig), request.FromDate, request.ToDate);
            }
            foreach (var permission in request.Permissions ?? new())
            {
                user.StaffPermissions.RemoveAll(p => p.Group == permission.Group);
                user.StaffPermissions.Add(permission);
            }
            return Ok(new GrantPermissionsOrgStaffFunctionResult());
        });

        Map<ExtendTemplateOrgStaffFunctionRequest>("PUT", "OrgManager/ExtendTemplateOrgStaffFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var grant = GrantOf(State.OrgUser(org, request.UserSig).StaffTemplate, request.TemplateOrgStaffFunctionSig);
            (grant.FromDate, grant.ToDate) = (request.FromDate ?? grant.FromDate, request.ToDate ?? grant.ToDate);
            return Ok(new ExtendTemplateOrgStaffFunctionResult());
        });

        Map<RevokeTemplateOrgStaffFunctionRequest>("DELETE", "OrgManager/RevokeTemplateOrgStaffFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var user = State.OrgUser(org, request.UserSig);
            GrantOf(user.StaffTemplate, request.TemplateOrgStaffFunctionSig);
            user.StaffTemplate = null;
            return Ok(new RevokeTemplateOrgStaffFunctionResult());
        });

        Map<ExtendOrgStaffPermissionsFunctionRequest>("PUT", "OrgManager/ExtendOrgStaffPermissionsFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var permission = Permission(State.OrgUser(org, request.UserSig), request.Permission?.Group);
            (permission.FromDate, permission.ToDate) = (request.Permission!.FromDate ?? permission.FromDate, request.Permission.ToDate ?? permission.ToDate);
            return Ok(new ExtendOrgStaffPermissionsFunctionResult());
        });

        Map<RevokeOrgStaffPermissionsFunctionRequest>("DELETE", "OrgManager/RevokeOrgStaffPermissionsFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var user = State.OrgUser(org, request.UserSig);
            user.StaffPermissions.Remove(Permission(user, request.Permission?.Group));
            return Ok(new RevokeOrgStaffPermissionsFunctionResult());
        });

        Map<LoadOrgStaffPermissionsFunctionRequest>("POST", "OrgManager/LoadOrgStaffPermissionsFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            var user = State.OrgUser(org, request.UserSig);
            return Ok(new StaffResult.OrgStaffPermissionsFunctionView
            {
                TemplateId = user.StaffTemplate?.Template.Id,
                Template = TemplateUse(user.StaffTemplate),
                List = user.StaffPermissions.Concat(GrantedFunctions(user.StaffTemplate)).Select(State.Copy<StaffResult.OrgGroupFunctionView>).ToList(),
            });
        });

        // What the organization can assign: the function groups of its templates.
        Map<LoadOrgAssignPermissionsFunctionRequest>("POST", "OrgManager/LoadOrgAssignPermissionsFunction", (request, caller) =>
        {
            var org = State.ManagedOrg(caller.Account, request.ClientCode, request.OrgSig);
            return Ok(new AssignResult.LoadOrgAssignPermissionsFunctionView
            {
                List = org.Templates.SelectMany(t => t.Functions).GroupBy(f => f.Group).Select(g => new AssignResult.OrgGroupFunctionView
                {
                    Group = g.Key, Name = g.First().Name,
                    Functions = g.SelectMany(f => f.Functions).GroupBy(f => f.Type).Select(f => f.First()).ToList(),
                }).ToList(),
            });
        });
    }

    private static PermissionTemplate SetTemplate(PermissionTemplate template, string? name, long? fromDate, long? toDate, List<UserGroupFunctionView>? functions)
    {
        if (string.IsNullOrEmpty(name))
        {
            throw new Refused("Name is required");
        }
        (template.Name, template.FromDate, template.ToDate, template.Functions) = (name, fromDate, toDate, functions ?? new());
        return template;
    }

    /// <summary>
    /// A template given for a period: the one sent, else the template's own.
    /// </summary>
    private static TemplateGrant Grant(PermissionTemplate template, long? fromDate, long? toDate) =>
        new TemplateGrant { Template = template, FromDate = fromDate ?? template.FromDate, ToDate = toDate ?? template.ToDate };

    /// <summary>
    /// The grant, refused unless it is of the template with this signature.
    /// </summary>
    private static TemplateGrant GrantOf(TemplateGrant? grant, string? templateSig) =>
        grant != null && grant.Template.Signature == templateSig ? grant : throw new Refused("That template is not granted");

    private static UserGroupFunctionView Permission(Account user, UserGroupFunction? group) =>
        user.StaffPermissions.FirstOrDefault(p => p.Group == group) ?? throw new Refused("That permission is not granted");

    /// <summary>
    /// The granted template's function groups, for the grant's period.
    /// </summary>
    private static IEnumerable<UserGroupFunctionView> GrantedFunctions(TemplateGrant? grant) =>
        grant == null ? [] : grant.Template.Functions.Select(f => new UserGroupFunctionView
        {
            Group = f.Group, Name = f.Name, Functions = f.Functions, FromDate = grant.FromDate, ToDate = grant.ToDate,
        });

    private static TemplateUseOrgFunctionView TemplateUse(TemplateGrant? grant) => grant == null ? new TemplateUseOrgFunctionView() : new TemplateUseOrgFunctionView
    {
        TemplateId = grant.Template.Id, TemplateOrgFunctionSig = grant.Template.Signature, TemplateName = grant.Template.Name,
        FromDate = grant.FromDate, ToDate = grant.ToDate, Status = FunctionStatus.Active,
    };
}
