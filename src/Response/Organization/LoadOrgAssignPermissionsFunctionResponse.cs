/*
 * Inherits status and message; Data is the nested LoadOrgAssignPermissionsFunctionView type, not
 * its outer result class.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class LoadOrgAssignPermissionsFunctionResponse : BaseResponse
{
    public LoadOrgAssignPermissionsFunctionResult.LoadOrgAssignPermissionsFunctionView Data { get; set; } = null!;
}
