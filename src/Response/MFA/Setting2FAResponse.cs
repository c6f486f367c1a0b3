/*
 * Adds a Setting2FAResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.MFA;

namespace RenriRia.DataModel.Response.MFA;

public class Setting2FAResponse : BaseResponse
{
    public Setting2FAResult Data { get; set; } = null!;
}
