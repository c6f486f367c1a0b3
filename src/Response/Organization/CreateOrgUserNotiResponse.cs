/*
 * Inherits status and message; Error, when set, holds CreateOrgUserNotiError, and Data holds
 * CreateOrgUserNotiResult.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class CreateOrgUserNotiResponse : BaseResponse<CreateOrgUserNotiError>
{
    public CreateOrgUserNotiResult Data { get; set; } = null!;
}
