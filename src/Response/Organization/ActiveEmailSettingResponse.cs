/*
 * Inherits status and message from BaseResponse and adds ActiveEmailSettingResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class ActiveEmailSettingResponse : BaseResponse
{
    public ActiveEmailSettingResult Data { get; set; } = null!;
}
