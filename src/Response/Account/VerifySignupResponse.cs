/*
 * Marked [Serializable]; Data holds a VerifySignupResult and is null until set.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

[Serializable]
public class VerifySignupResponse : BaseResponse
{
    public VerifySignupResult Data { get; set; } = null!;
}
