/*
 * Inherits status and message from BaseResponse and adds
 * GrantPermissionsGroupOrgStaffFunctionResult as its Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class GrantPermissionsGroupOrgStaffFunctionResponse : BaseResponse
{
    public GrantPermissionsGroupOrgStaffFunctionResult Data { get; set; } = null!;
}
