/*
 * An asynchronous contract for an organization's users and their notifications. It looks up the
 * id, creates, loads, removes, locks and role-checks users, and creates, loads and removes their
 * notifications.
 */
using RenriRia.DataModel.Args.Organization;
using RenriRia.DataModel.Response.Organization;

namespace RenriRia.ApiEndpoints.Interface;

public interface IOrganizationOperations
{
    /// <summary>
    /// args defaults to null, so callers may omit it and implementations must accept null.
    /// </summary>
    Task<GetOrgIdResponse> GetId(GetOrgIdArgs args = null!);
    Task<CreateOrgUserResponse> CreateUser(CreateOrgUserArgs args);
    Task<LoadOrgUserResponse> LoadUsers(LoadOrgUserArgs args);
    Task<RemoveOrgUserResponse> RemoveUsers(RemoveOrgUserArgs args);
    Task<ChangeLockedOrgUserResponse> ChangeLockedUsers(ChangeLockedOrgUserArgs args);
    Task<CheckRoleOrgUserResponse> CheckRoleUser(CheckRoleOrgUserArgs args);
    Task<CreateOrgUserNotiResponse> CreateUserNotification(CreateOrgUserNotiArgs args);
    Task<LoadOrgUserNotiResponse> LoadUserNotifications(LoadOrgUserNotiArgs args);
    Task<RemoveOrgUserNotiResponse> RemoveNotifications(RemoveOrgUserNotiArgs args);
}
