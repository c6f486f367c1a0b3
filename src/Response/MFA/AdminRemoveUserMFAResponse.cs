/*
 * Adds an AdminRemoveUserMFAResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.MFA;

namespace RenriRia.DataModel.Response.MFA;

public class AdminRemoveUserMFAResponse : BaseResponse
{
    public AdminRemoveUserMFAResult Data { get; set; } = null!;
}
