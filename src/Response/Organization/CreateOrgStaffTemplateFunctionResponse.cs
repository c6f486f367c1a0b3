/*
 * Inherits status and message; Data is the nested CreateOrgStaffTemplateFunctionView type, not its
 * outer result class.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class CreateOrgStaffTemplateFunctionResponse : BaseResponse
{
    public CreateOrgStaffTemplateFunctionResult.CreateOrgStaffTemplateFunctionView Data { get; set; } = null!;
}
