/*
 * Inherits status and message from BaseResponse and adds OrgMailSettingResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class OrgMailSettingResponse : BaseResponse
{
    public OrgMailSettingResult Data { get; set; } = null!;
}
