/*
 * Pairs UpdateProfileError with a ChangePasswordResult Data payload, the same result type
 * ChangePasswordResponse carries.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

public class UpdateProfileResponse : BaseResponse<UpdateProfileError>
{
    public ChangePasswordResult Data { get; set; } = null!;
}
