/*
 * Adds an MFAOptionResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

public class MFAOptionResponse : BaseResponse
{
    public MFAOptionResult Data { get; set; } = null!;
}
