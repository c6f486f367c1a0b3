/*
 * Adds a ConfirmRemove2FAResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.MFA;

namespace RenriRia.DataModel.Response.MFA;

public class ConfirmRemove2FAResponse : BaseResponse
{
    public ConfirmRemove2FAResult Data { get; set; } = null!;
}
