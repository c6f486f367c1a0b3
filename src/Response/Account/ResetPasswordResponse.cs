/*
 * Data reuses RecoveryPasswordResult, so reset and recovery share one payload type.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

public class ResetPasswordResponse : BaseResponse
{
    public RecoveryPasswordResult Data { get; set; } = null!;
}
