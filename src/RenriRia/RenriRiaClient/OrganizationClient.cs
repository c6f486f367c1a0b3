/*
 * Each public method turns its Args into the OrganizationService request of the same name through
 * OrgRequest, awaits the matching service call and returns its reply as it comes. OrgRequest
 * copies the Args through a JObject, runs the token check unless told not to, fills ClientCode,
 * then builds the typed request. The class holds no state of its own beyond the root client
 * reference given to the base constructor.
 */
using Newtonsoft.Json.Linq;
using RenriRia.ApiEndpoints.Interface;
using RenriRia.DataModel.Args.Organization;
using RenriRia.DataModel.Request.Organization;
using RenriRia.DataModel.Response.Organization;
using RenriRia.Services;
using Manage = RenriRia.DataModel.Args.Organization.ManageOrgStaffFunctionArgs;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// The organization's users, staff permission templates and grants, groups, settings and mail
/// settings, through OrganizationService. ClientCode comes from the config where the Args lack it
/// or leave it empty; OrgSig may be left empty, as the server finds the organization by ClientCode.
/// </summary>
public class OrganizationClient : BaseClient, IOrganizationOperations
{
    /// <summary>
    /// Internal: the root client builds it with itself as the argument, so every call here reads
    /// that client's config.
    /// </summary>
    internal OrganizationClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    /// <summary>
    /// Read before sign-in, like the organization's language and attribute config.
    /// </summary>
    public async Task<GetOrgIdResponse> GetId(GetOrgIdArgs args = null!)
    {
        // A null or omitted args becomes an empty GetOrgIdArgs, and signedIn: false skips the
        // token check, so this call needs no token.
        return await Service().GetId(OrgRequest<GetOrgIdRequest>(args ?? new GetOrgIdArgs(), signedIn: false));
    }

    public async Task<CreateOrgUserResponse> CreateUser(CreateOrgUserArgs args)
    {
        return await Service().CreateOrgUser(OrgRequest<CreateOrgUserRequest>(args));
    }

    public async Task<LoadOrgUserResponse> LoadUsers(LoadOrgUserArgs args)
    {
        return await Service().LoadOrgUser(OrgRequest<LoadOrgUserRequest>(args));
    }

    public async Task<RemoveOrgUserResponse> RemoveUsers(RemoveOrgUserArgs args)
    {
        return await Service().RemoveOrgUser(OrgRequest<RemoveOrgUserRequest>(args));
    }

    public async Task<ChangeLockedOrgUserResponse> ChangeLockedUsers(ChangeLockedOrgUserArgs args)
    {
        return await Service().ChangeLockedOrgUser(OrgRequest<ChangeLockedOrgUserRequest>(args));
    }

    public async Task<CheckRoleOrgUserResponse> CheckRoleUser(CheckRoleOrgUserArgs args)
    {
        return await Service().CheckRoleOrgUser(OrgRequest<CheckRoleOrgUserRequest>(args));
    }

    public async Task<CreateOrgUserNotiResponse> CreateUserNotification(CreateOrgUserNotiArgs args)
    {
        return await Service().CreateOrgUserNoti(OrgRequest<CreateOrgUserNotiRequest>(args));
    }

    public async Task<LoadOrgUserNotiResponse> LoadUserNotifications(LoadOrgUserNotiArgs args)
    {
        return await Service().LoadOrgUserNoti(OrgRequest<LoadOrgUserNotiRequest>(args));
    }

    public async Task<RemoveOrgUserNotiResponse> RemoveNotifications(RemoveOrgUserNotiArgs args)
    {
        return await Service().RemoveOrgUserNoti(OrgRequest<RemoveOrgUserNotiRequest>(args));
    }

    public async Task<UserOrgInfoRespone> UserInfo(UserOrgInfoArgs args)
    {
        return await Service().UserInfo(OrgRequest<UserOrgInfoRequest>(args));
    }

    public async Task<ChangeOrgStaffStatusResponse> ChangeOrgStaffStatus(ChangeOrgStaffStatusArgs args)
    {
        return await Service().ChangeOrgStaffStatus(OrgRequest<ChangeOrgStaffStatusRequest>(args));
    }

    /// <summary>
    /// Manage.TemplateOrgUserFunctionsRequest is an Args type nested in ManageOrgStaffFunctionArgs;
    /// the unqualified name is the request type, and OrgRequest copies one into the other by
    /// property name.
    /// </summary>
    public async Task<TemplateOrgUserFunctionsResponse> OrgStaffTemplateFunctions(Manage.TemplateOrgUserFunctionsRequest args)
    {
        return await Service().OrgStaffTemplateFunctions(OrgRequest<TemplateOrgUserFunctionsRequest>(args));
    }

    public async Task<CreateOrgStaffTemplateFunctionResponse> CreateOrgStaffTemplateFunction(Manage.CreateOrgStaffTemplateFunctionsRequest args)
    {
        return await Service().CreateOrgStaffTemplateFunction(OrgRequest<CreateOrgStaffTemplateFunctionRequest>(args));
    }

    public async Task<UpdateOrgStaffTemplateFunctionResponse> UpdateOrgStaffTemplateFunction(Manage.UpdateOrgStaffTemplateFunctionRequest args)
    {
        return await Service().UpdateOrgStaffTemplateFunction(OrgRequest<UpdateOrgStaffTemplateFunctionRequest>(args));
    }

    public async Task<ExtendTemplateOrgStaffFunctionResponse> ExtendOrgStaffTemplateFunction(Manage.ExtendTemplateOrgStaffFunctionRequest args)
    {
        return await Service().ExtendOrgStaffTemplateFunction(OrgRequest<ExtendTemplateOrgStaffFunctionRequest>(args));
    }

    public async Task<RevokeTemplateOrgStaffFunctionResponse> RevokeOrgStaffTemplateFunction(Manage.RevokeTemplateOrgStaffFunctionRequest args)
    {
        return await Service().RevokeOrgStaffTemplateFunction(OrgRequest<RevokeTemplateOrgStaffFunctionRequest>(args));
    }

    public async Task<DeleteTemplateOrgStaffFunctionResponse> DeleteOrgStaffTemplateFunction(Manage.DeleteTemplateOrgStaffFunctionRequest args)
    {
        // The template calls from OrgStaffTemplateFunctions down to here all take nested Manage
        // Args under request-like names, and none sets any field beyond ClientCode on the way.
        return await Service().DeleteOrgStaffTemplateFunction(OrgRequest<DeleteTemplateOrgStaffFunctionRequest>(args));
    }

    /// <summary>
    /// The Args carry no period; the grant then runs for the template's own FromDate and ToDate.
    /// </summary>
    public async Task<GrantPermissionsOrgStaffFunctionResponse> GrantOrgStaffFunction(Manage.GrantPermissionsOrgStaffFunctionRequest args)
    {
        return await Service().GrantOrgStaffFunction(OrgRequest<GrantPermissionsOrgStaffFunctionRequest>(args));
    }

    public async Task<ExtendOrgStaffPermissionsFunctionResponse> ExtendOrgStaffPermissionsFunction(Manage.ExtendOrgStaffPermissionsFunctionRequest args)
    {
        return await Service().ExtendOrgStaffPermissionsFunction(OrgRequest<ExtendOrgStaffPermissionsFunctionRequest>(args));
    }

    public async Task<RevokeOrgStaffPermissionsFunctionResponse> RevokeOrgStaffPermissionsFunction(Manage.RevokeOrgStaffPermissionsFunctionRequest args)
    {
        return await Service().RevokeOrgStaffPermissionsFunction(OrgRequest<RevokeOrgStaffPermissionsFunctionRequest>(args));
    }

    public async Task<LoadOrgStaffPermissionsFunctionResponse> LoadOrgStaffPermissionsFunction(Manage.LoadOrgStaffPermissionsFunctionRequest args)
    {
        return await Service().LoadOrgStaffPermissionsFunction(OrgRequest<LoadOrgStaffPermissionsFunctionRequest>(args));
    }

    public async Task<LoadOrgAssignPermissionsFunctionResponse> LoadOrgAssignPermissionsFunction(Manage.LoadOrgAssignPermissionsFunctionRequest args)
    {
        return await Service().LoadOrgAssignPermissionsFunction(OrgRequest<LoadOrgAssignPermissionsFunctionRequest>(args));
    }

    public async Task<CreateOrgGroupUserResponse> CreateOrgGroupUser(CreateOrgGroupUserArgs args)
    {
        return await Service().CreateOrgGroupUser(OrgRequest<CreateOrgGroupUserRequest>(args));
    }

    public async Task<LoadOrgGroupsResponse> LoadOrgGroups(LoadOrgGroupsArgs args)
    {
        return await Service().LoadOrgGroups(OrgRequest<LoadOrgGroupsRequest>(args));
    }

    public async Task<UpdateOrgGroupNameResponse> UpdateOrgGroupName(UpdateOrgGroupNameArgs args)
    {
        return await Service().UpdateOrgGroupName(OrgRequest<UpdateOrgGroupNameRequest>(args));
    }

    public async Task<DeleteOrgGroupResponse> DeleteOrgGroup(DeleteOrgGroupArgs args)
    {
        return await Service().DeleteOrgGroup(OrgRequest<DeleteOrgGroupRequest>(args));
    }

    public async Task<AddOrgStaffToGroupResponse> AddOrgStaffToGroup(AddOrgStaffToGroupArgs args)
    {
        return await Service().AddOrgStaffToGroup(OrgRequest<AddOrgStaffToGroupRequest>(args));
    }

    public async Task<RemoveOrgStaffFromGroupResponse> RemoveOrgStaffFromGroup(RemoveOrgStaffFromGroupArgs args)
    {
        return await Service().RemoveOrgStaffFromGroup(OrgRequest<RemoveOrgStaffFromGroupRequest>(args));
    }

    /// <summary>
    /// The group calls take plain Args types rather than the nested Manage ones, yet follow the
    /// same OrgRequest path.
    /// </summary>
    public async Task<GrantPermissionsGroupOrgStaffFunctionResponse> GrantPermissionsGroupOrgStaffFunction(GrantPermissionsGroupOrgStaffFunctionArgs args)
    {
        return await Service().GrantPermissionsGroupOrgStaffFunction(OrgRequest<GrantPermissionsGroupOrgStaffFunctionRequest>(args));
    }

    public async Task<ExtendTemplateOrgStaffGroupFunctionResponse> ExtendTemplateOrgStaffGroupFunction(ExtendTemplateOrgStaffGroupFunctionArgs args)
    {
        return await Service().ExtendTemplateOrgStaffGroupFunction(OrgRequest<ExtendTemplateOrgStaffGroupFunctionRequest>(args));
    }

    public async Task<RevokeTemplateOrgStaffGroupFunctionResponse> RevokeTemplateOrgStaffGroupFunction(RevokeTemplateOrgStaffGroupFunctionArgs args)
    {
        return await Service().RevokeTemplateOrgStaffGroupFunction(OrgRequest<RevokeTemplateOrgStaffGroupFunctionRequest>(args));
    }

    public async Task<LoadOrgStaffGroupPermissionsFunctionResponse> LoadOrgStaffGroupPermissionsFunction(LoadOrgStaffGroupPermissionsFunctionArgs args)
    {
        return await Service().LoadOrgStaffGroupPermissionsFunction(OrgRequest<LoadOrgStaffGroupPermissionsFunctionRequest>(args));
    }

    /// <summary>
    /// The Args are nested in OrgAttributesArgs; their names match the request types they are
    /// copied into.
    /// </summary>
    public async Task<SetOrgAttributesResponse> SetOrgAttributes(OrgAttributesArgs.SetOrgAttributesRequest args)
    {
        return await Service().SetOrgAttributes(OrgRequest<SetOrgAttributesRequest>(args));
    }

    public async Task<GetOrgAttributesResponse> GetOrgAttributes(OrgAttributesArgs.GetOrgAttributesRequest args)
    {
        // Same Args and request type as GetOrgAttributesConfig, but with the token check and the
        // service's GetOrgAttributes route.
        return await Service().GetOrgAttributes(OrgRequest<GetOrgAttributesRequest>(args));
    }

    public async Task<GetOrgAttributesResponse> GetOrgAttributesConfig(OrgAttributesArgs.GetOrgAttributesRequest args)
    {
        // signedIn: false skips the token check; only this call, GetId and GetOrgLanguage pass it.
        return await Service().GetOrgAttributesConfig(OrgRequest<GetOrgAttributesRequest>(args, signedIn: false));
    }

    public async Task<GetOrgLanguageResponse> GetOrgLanguage(GetOrgLanguageArgs args)
    {
        // Like GetOrgAttributesConfig, no token is needed, yet ClientCode still falls back to the
        // config.
        return await Service().GetOrgLanguage(OrgRequest<GetOrgLanguageRequest>(args, signedIn: false));
    }

    public async Task<OrgMailSettingResponse> OrgMailSetting(OrgMailSettingArgs args)
    {
        return await Service().OrgMailSetting(OrgRequest<OrgMailSettingRequest>(args));
    }

    public async Task<MailOptionConfigResponse> CreateEmailSetting(MailOptionConfigArgs args)
    {
        // Here the Args and request names differ (MailOptionConfigArgs to
        // MailOptionConfigRequest), so only the copy by property name in OrgRequest links them,
        // not a shared type.
        return await Service().CreateEmailSetting(OrgRequest<MailOptionConfigRequest>(args));
    }

    public async Task<UpdateOrgMailSettingResponse> UpdateEmailSetting(UpdateOrgMailSettingArgs args)
    {
        return await Service().UpdateEmailSetting(OrgRequest<UpdateOrgMailSettingRequest>(args));
    }

    public async Task<DeleteEmailSettingResponse> DeleteEmailSetting(DeleteEmailSettingArgs args)
    {
        return await Service().DeleteEmailSetting(OrgRequest<DeleteEmailSettingRequest>(args));
    }

    public async Task<ActiveEmailSettingResponse> ActiveEmailSetting(ActiveEmailSettingArgs args)
    {
        return await Service().ActiveEmailSetting(OrgRequest<ActiveEmailSettingRequest>(args));
    }

    /// <summary>
    /// Checks the Args, then the token for calls behind sign-in, and builds the request with the
    /// config's ClientCode where the Args give none.
    /// </summary>
    private TRequest OrgRequest<TRequest>(object args, bool signedIn = true)
    {
        // Converting to a JObject first lets one helper set ClientCode by name on whatever request
        // type is asked for.
        var request = ToRequest<JObject>(args);
        // The conversion runs before the token check, so whatever ToRequest raises about the Args
        // comes ahead of the sign-in check.
        if (signedIn)
        {
            TokenRequiredException();
        }
        // A missing ClientCode key reads as null through the JObject indexer and the string cast,
        // and ClientCodeOr gets that null; the key is then written whether or not it existed, so a
        // request type with a ClientCode member gets it even when the Args have none.
        request["ClientCode"] = ClientCodeOr((string?)request["ClientCode"]);
        // ToObject maps by property name: Args members with no counterpart on TRequest are
        // dropped, and request members the Args lack keep their defaults.
        return request.ToObject<TRequest>()!;
    }

    /// <summary>
    /// A fresh OrganizationService per call, built from the root client's shared config, so a
    /// config change made between calls applies to the next one.
    /// </summary>
    private OrganizationService Service() => new OrganizationService(_renriRiaClient.Config);
}
