/*
 * Inherits status and message from BaseResponse and adds GetOrgIdResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class GetOrgIdResponse : BaseResponse
{
    public GetOrgIdResult Data { get; set; } = null!;
}
