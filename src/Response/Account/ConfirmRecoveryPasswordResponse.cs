/*
 * Adds a ConfirmRecoveryPasswordResult Data payload, null until set, to the non-generic
 * BaseResponse.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

public class ConfirmRecoveryPasswordResponse : BaseResponse
{
    public ConfirmRecoveryPasswordResult Data { get; set; } = null!;
}
