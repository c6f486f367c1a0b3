/*
 * Inherits status and message; Error, when set, holds CheckRoleOrgUserError, and Data holds
 * CheckRoleOrgUserResult.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class CheckRoleOrgUserResponse : BaseResponse<CheckRoleOrgUserError>
{
    public CheckRoleOrgUserResult Data { get; set; } = null!;
}
