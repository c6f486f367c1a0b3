/*
 * Inherits status and message from BaseResponse and adds ExtendTemplateOrgStaffGroupFunctionResult
 * as its Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class ExtendTemplateOrgStaffGroupFunctionResponse : BaseResponse
{
    public ExtendTemplateOrgStaffGroupFunctionResult Data { get; set; } = null!;
}
