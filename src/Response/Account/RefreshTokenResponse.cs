/*
 * Marked [Serializable]; Data holds a RefreshTokenResult and is null until set.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

[Serializable]
public class RefreshTokenResponse : BaseResponse
{
    public RefreshTokenResult Data { get; set; } = null!;
}
