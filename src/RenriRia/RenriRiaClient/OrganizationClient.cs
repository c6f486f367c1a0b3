using RenriRia.DataModel.Args.Organization;
using RenriRia.DataModel.Request.Organization;
using RenriRia.DataModel.Response.Organization;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// The organization's users, groups, staff permissions and settings, through OrganizationService.
/// ClientCode comes from the config where the Args lack it or leave it empty; OrgSig may be left
/// empty, as the server finds the organization by ClientCode.
/// </summary>
public class OrganizationClient : BaseClient
{
    internal OrganizationClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    public async Task<CreateOrgUserResponse> CreateUser(CreateOrgUserArgs args)
    {
        var request = OrgRequest<CreateOrgUserRequest>(args);
        request.ClientCode = _renriRiaClient.Config.ClientCode;
        return await Service().CreateOrgUser(request);
    }

    public async Task<LoadOrgUserResponse> LoadUsers(LoadOrgUserArgs args)
    {
        var request = OrgRequest<LoadOrgUserRequest>(args);
        request.ClientCode = _renriRiaClient.Config.ClientCode;
        return await Service().LoadOrgUser(request);
    }

    public async Task<UserOrgInfoRespone> UserInfo(UserOrgInfoArgs args)
    {
        return await Service().UserInfo(OrgRequest<UserOrgInfoRequest>(args));
    }

    public async Task<CreateOrgGroupUserResponse> CreateOrgGroupUser(CreateOrgGroupUserArgs args)
    {
        var request = OrgRequest<CreateOrgGroupUserRequest>(args);
        request.ClientCode ??= _renriRiaClient.Config.ClientCode;
        return await Service().CreateOrgGroupUser(request);
    }

    public async Task<LoadOrgGroupsResponse> LoadOrgGroups(LoadOrgGroupsArgs args)
    {
        var request = OrgRequest<LoadOrgGroupsRequest>(args);
        request.ClientCode ??= _renriRiaClient.Config.ClientCode;
        return await Service().LoadOrgGroups(request);
    }

    public async Task<AddOrgStaffToGroupResponse> AddOrgStaffToGroup(AddOrgStaffToGroupArgs args)
    {
        var request = OrgRequest<AddOrgStaffToGroupRequest>(args);
        request.ClientCode ??= _renriRiaClient.Config.ClientCode;
        return await Service().AddOrgStaffToGroup(request);
    }

    /// <summary>
    /// Every organization call is behind sign-in: checks the Args, then the token.
    /// </summary>
    private TRequest OrgRequest<TRequest>(object args)
    {
        var request = ToRequest<TRequest>(args);
        TokenRequiredException();
        return request;
    }

    private OrganizationService Service() => new OrganizationService(_renriRiaClient.Config);
}
