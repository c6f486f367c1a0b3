/*
 * Inherits status and message from BaseResponse and adds RevokeTemplateOrgStaffGroupFunctionResult
 * as its Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class RevokeTemplateOrgStaffGroupFunctionResponse : BaseResponse
{
    public RevokeTemplateOrgStaffGroupFunctionResult Data { get; set; } = null!;
}
