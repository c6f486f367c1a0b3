/*
 * Inherits status and message from BaseResponse and adds UpdateOrgGroupNameResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class UpdateOrgGroupNameResponse : BaseResponse
{
    public UpdateOrgGroupNameResult Data { get; set; } = null!;
}
