/*
 * Inherits status and message from BaseResponse and adds DeleteOrgGroupResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class DeleteOrgGroupResponse : BaseResponse
{
    public DeleteOrgGroupResult Data { get; set; } = null!;
}
