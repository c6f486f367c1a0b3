/*
 * [Serializable] affects runtime serializers, not System.Text.Json; Data is null until set.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

[Serializable]
public class GetProfileResponse : BaseResponse
{
    public GetProfileResult Data { get; set; } = null!;
}
