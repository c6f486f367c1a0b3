/*
 * Inherits status and message from BaseResponse and adds ExtendOrgStaffPermissionsFunctionResult
 * as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class ExtendOrgStaffPermissionsFunctionResponse : BaseResponse
{
    public ExtendOrgStaffPermissionsFunctionResult Data { get; set; } = null!;
}
