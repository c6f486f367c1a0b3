/*
 * Inherits status and message from BaseResponse and adds ExtendTemplateOrgStaffFunctionResult as
 * Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class ExtendTemplateOrgStaffFunctionResponse : BaseResponse
{
    public ExtendTemplateOrgStaffFunctionResult Data { get; set; } = null!;
}
