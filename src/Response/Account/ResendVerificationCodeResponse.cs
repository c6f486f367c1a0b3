/*
 * Adds a ResendVerificationCodeResult Data payload, null until set, to the non-generic
 * BaseResponse.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

public class ResendVerificationCodeResponse : BaseResponse
{
    public ResendVerificationCodeResult Data { get; set; } = null!;
}
