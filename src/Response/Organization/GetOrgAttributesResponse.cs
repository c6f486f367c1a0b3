/*
 * Inherits status and message from BaseResponse and adds GetOrgAttributesResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class GetOrgAttributesResponse : BaseResponse
{
    public GetOrgAttributesResult Data { get; set; } = null!;
}
