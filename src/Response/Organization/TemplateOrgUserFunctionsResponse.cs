/*
 * Inherits status and message; Data is the nested TemplateOrgUserFunctionsResultView type, not its
 * outer class.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class TemplateOrgUserFunctionsResponse : BaseResponse
{
    public TemplateOrgUserFunctionsResult.TemplateOrgUserFunctionsResultView Data { get; set; } = null!;
}
