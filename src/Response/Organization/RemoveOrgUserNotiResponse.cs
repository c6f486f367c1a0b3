/*
 * Inherits status and message; Error, when set, holds RemoveOrgUserNotiError, and Data holds
 * RemoveOrgUserNotiResult.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class RemoveOrgUserNotiResponse : BaseResponse<RemoveOrgUserNotiError>
{
    public RemoveOrgUserNotiResult Data { get; set; } = null!;
}
