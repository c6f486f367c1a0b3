/*
 * Carries the same RecoveryPasswordResult payload type that ResetPasswordResponse uses.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

public class RecoveryPasswordResponse : BaseResponse
{
    public RecoveryPasswordResult Data { get; set; } = null!;
}
