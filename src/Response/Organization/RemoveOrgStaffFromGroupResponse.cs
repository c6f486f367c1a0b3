/*
 * Inherits status and message from BaseResponse and adds RemoveOrgStaffFromGroupResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class RemoveOrgStaffFromGroupResponse : BaseResponse
{
    public RemoveOrgStaffFromGroupResult Data { get; set; } = null!;
}
