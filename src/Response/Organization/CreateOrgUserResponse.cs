/*
 * Inherits status and message; Error, when set, holds CreateOrgUserError, and Data holds
 * CreateOrgUserResult.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class CreateOrgUserResponse : BaseResponse<CreateOrgUserError>
{
    public CreateOrgUserResult Data { get; set; } = null!;
}
