/*
 * Adds a Verify2FAResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

public class Verify2FAResponse : BaseResponse
{
    public Verify2FAResult Data { get; set; } = null!;
}
