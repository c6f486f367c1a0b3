/*
 * Pairs CreateNotiSignupOrgError with a GetProfileResult payload drawn from the Account result
 * namespace.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.Account;

namespace RenriRia.DataModel.Response.NotificationManager;

public class CreateNotiSignupOrgResponse : BaseResponse<CreateNotiSignupOrgError>
{
    public GetProfileResult Data { get; set; } = null!;
}
