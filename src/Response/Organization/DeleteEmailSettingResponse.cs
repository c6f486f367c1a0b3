/*
 * Inherits status and message from BaseResponse and adds DeleteEmailSettingResult as Data.
 */
using RenriRia.DataModel.Result.Organization;

namespace RenriRia.DataModel.Response.Organization;

public class DeleteEmailSettingResponse : BaseResponse
{
    public DeleteEmailSettingResult Data { get; set; } = null!;
}
