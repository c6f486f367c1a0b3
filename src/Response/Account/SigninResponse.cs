/*
 * Uses the SigninError form of BaseResponse, is marked [Serializable], and carries a SigninResult
 * Data payload.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

[Serializable]
public class SigninResponse : BaseResponse<SigninError>
{
    public SigninResult Data { get; set; } = null!;
}
