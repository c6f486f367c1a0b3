/*
 * Uses the SignupError form of BaseResponse, is marked [Serializable], and carries a SignupResult
 * Data payload.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

[Serializable]
public class SignupResponse : BaseResponse<SignupError>
{
    public SignupResult Data { get; set; } = null!;
}
