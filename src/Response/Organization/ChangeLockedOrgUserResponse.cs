/*
 * Inherits status and message; Error, when set, holds ChangeLockedOrgUserErrors, and Data holds
 * ChangeLockedOrgUserResult.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class ChangeLockedOrgUserResponse : BaseResponse<ChangeLockedOrgUserErrors>
{
    public ChangeLockedOrgUserResult Data { get; set; } = null!;
}
