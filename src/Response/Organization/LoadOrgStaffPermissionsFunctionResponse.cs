/*
 * Inherits status and message; Data is the nested OrgStaffPermissionsFunctionView type of
 * LoadOrgStaffPermissionsFunctionResult.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class LoadOrgStaffPermissionsFunctionResponse : BaseResponse
{
    public LoadOrgStaffPermissionsFunctionResult.OrgStaffPermissionsFunctionView Data { get; set; } = null!;
}
