/*
 * Each method converts its Args with ToRequest, runs the token check, fills a missing field from
 * the root client's config where the call has one, and awaits a new UserService made from that
 * config. The conversion comes before the token check, so anything ToRequest raises precedes the
 * sign-in check.
 */
using RenriRia.DataModel.Args.User;
using RenriRia.DataModel.Request.User;
using RenriRia.DataModel.Response.User;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// The signed-in user's language, group members and staff, and one user's profile, through
/// UserService; all behind sign-in. DeviceId and ClientCode come from the config where the Args
/// leave them null.
/// </summary>
public class UserClient : BaseClient
{
    internal UserClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    public async Task<ChangeLanguageResponse> ChangeLanguage(ChangeLanguageArgs args)
    {
        var request = ToRequest<ChangeLanguageRequest>(args);
        TokenRequiredException();
        // ??= keeps any DeviceId the caller sent, an empty string included; only null takes the
        // config value.
        request.DeviceId ??= _renriRiaClient.Config.DeviceId;
        return await new UserService(_renriRiaClient.Config).ChangeLanguage(request);
    }

    public async Task<ListOrgStaffForCreateOrAddGroupResponse> ListOrgStaffForCreateOrAddGroup(ListOrgStaffForCreateOrAddGroupArgs args)
    {
        var request = ToRequest<ListOrgStaffForCreateOrAddGroupRequest>(args);
        TokenRequiredException();
        // Only null is replaced, so an empty ClientCode goes to the server as sent.
        request.ClientCode ??= _renriRiaClient.Config.ClientCode;
        return await new UserService(_renriRiaClient.Config).ListOrgStaffForCreateOrAddGroup(request);
    }

    public async Task<ListUserOnTheGroupResponse> ListUserOnTheGroup(ListUserOnTheGroupArgs args)
    {
        // No DeviceId or ClientCode is filled for this call; the request goes as the Args give it.
        var request = ToRequest<ListUserOnTheGroupRequest>(args);
        TokenRequiredException();
        return await new UserService(_renriRiaClient.Config).ListUserOnTheGroup(request);
    }

    public async Task<UserInfoResponse> UserInfo(UserInfoArgs args)
    {
        var request = ToRequest<UserInfoRequest>(args);
        TokenRequiredException();
        return await new UserService(_renriRiaClient.Config).UserInfo(request);
    }
}
