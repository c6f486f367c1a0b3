/*
 * Inherits status and message from BaseResponse and adds
 * LoadOrgStaffGroupPermissionsFunctionResult as its Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class LoadOrgStaffGroupPermissionsFunctionResponse : BaseResponse
{
    public LoadOrgStaffGroupPermissionsFunctionResult Data { get; set; } = null!;
}
