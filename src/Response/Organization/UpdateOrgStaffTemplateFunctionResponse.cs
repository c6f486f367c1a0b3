/*
 * Data is the nested UpdateOrgStaffTemplateFunctionView type declared inside
 * UpdateOrgStaffTemplateFunctionResult, null until set.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class UpdateOrgStaffTemplateFunctionResponse : BaseResponse
{
        public UpdateOrgStaffTemplateFunctionResult.UpdateOrgStaffTemplateFunctionView Data { get; set; } = null!;
}
