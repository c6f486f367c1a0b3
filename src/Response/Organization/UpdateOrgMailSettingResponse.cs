/*
 * Inherits status and message from BaseResponse and adds UpdateOrgMailSettingResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class UpdateOrgMailSettingResponse : BaseResponse
{
    public UpdateOrgMailSettingResult Data { get; set; } = null!;
}
