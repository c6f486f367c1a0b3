/*
 * Unlike its MFA siblings, Data is declared nullable and has no initializer.
 */
using RenriRia.DataModel.Result.MFA;

namespace RenriRia.DataModel.Response.MFA;

public class UserRemoveMFAResponse : BaseResponse
{
    public UserRemoveMFAResult? Data { get; set; }
}
