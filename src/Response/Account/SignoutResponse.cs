/*
 * Adds nothing to BaseResponse; it is a distinct response type marked [Serializable].
 */
namespace RenriRia.DataModel.Response.Account;

[Serializable]
public class SignoutResponse : BaseResponse
{
}
