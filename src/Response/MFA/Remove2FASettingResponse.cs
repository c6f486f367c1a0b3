/*
 * Adds a Remove2FASettingResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.MFA;

namespace RenriRia.DataModel.Response.MFA;

public class Remove2FASettingResponse : BaseResponse
{
    public Remove2FASettingResult Data { get; set; } = null!;
}
