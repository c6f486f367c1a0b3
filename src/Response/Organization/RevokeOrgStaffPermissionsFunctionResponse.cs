/*
 * Inherits status and message from BaseResponse and adds RevokeOrgStaffPermissionsFunctionResult
 * as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class RevokeOrgStaffPermissionsFunctionResponse : BaseResponse
{
    public RevokeOrgStaffPermissionsFunctionResult Data { get; set; } = null!;
}
