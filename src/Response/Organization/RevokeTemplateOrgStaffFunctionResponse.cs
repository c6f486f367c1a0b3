/*
 * Inherits status and message from BaseResponse and adds RevokeTemplateOrgStaffFunctionResult as
 * Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class RevokeTemplateOrgStaffFunctionResponse : BaseResponse
{
    public RevokeTemplateOrgStaffFunctionResult Data { get; set; } = null!;
}
