/*
 * Inherits status and message from BaseResponse and adds SetOrgAttributesResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class SetOrgAttributesResponse : BaseResponse
{
    public SetOrgAttributesResult Data { get; set; } = null!;
}
