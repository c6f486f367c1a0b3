/*
 * Inherits status and message from BaseResponse and adds ChangeOrgStaffStatusResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class ChangeOrgStaffStatusResponse : BaseResponse
{
    public ChangeOrgStaffStatusResult Data { get; set; } = null!;
}
