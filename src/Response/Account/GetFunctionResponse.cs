/*
 * Adds a GetFunctionResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

public class GetFunctionResponse : BaseResponse
{
    public GetFunctionResult Data { get; set; } = null!;
}
