/*
 * Inherits status and message; Error, when set, holds RemoveOrgUserError, and Data holds
 * RemoveOrgUserResult.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class RemoveOrgUserResponse : BaseResponse<RemoveOrgUserError>
{
    public RemoveOrgUserResult Data { get; set; } = null!;
}
