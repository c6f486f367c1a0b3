/*
 * Inherits status and message from BaseResponse and adds GrantPermissionsOrgStaffFunctionResult as
 * Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class GrantPermissionsOrgStaffFunctionResponse : BaseResponse
{
    public GrantPermissionsOrgStaffFunctionResult Data { get; set; } = null!;
}
