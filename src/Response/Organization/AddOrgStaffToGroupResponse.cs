/*
 * Inherits status and message from BaseResponse and adds AddOrgStaffToGroupResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class AddOrgStaffToGroupResponse : BaseResponse
{
    public AddOrgStaffToGroupResult Data { get; set; } = null!;
}
