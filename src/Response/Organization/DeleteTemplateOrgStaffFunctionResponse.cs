/*
 * Inherits status and message from BaseResponse and adds DeleteTemplateOrgStaffFunctionResult as
 * Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class DeleteTemplateOrgStaffFunctionResponse : BaseResponse
{
    public DeleteTemplateOrgStaffFunctionResult Data { get; set; } = null!;
}
