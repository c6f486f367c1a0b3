/*
 * Marked [Serializable]; Data holds a LoginWithGoogleResult and is null until set.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

[Serializable]
public class LoginWithGoogleResponse : BaseResponse
{
    public LoginWithGoogleResult Data { get; set; } = null!;
}
