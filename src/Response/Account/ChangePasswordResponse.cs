/*
 * Extends BaseResponse closed over ChangePasswordError and adds a ChangePasswordResult Data
 * payload that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.Account;

public class ChangePasswordResponse : BaseResponse<ChangePasswordError>
{
    public ChangePasswordResult Data { get; set; } = null!;
}
