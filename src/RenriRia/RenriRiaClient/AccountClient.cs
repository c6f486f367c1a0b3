using RenriRia.ApiEndpoints.Interface;
using RenriRia.DataModel.Args.Account;
using RenriRia.DataModel.Request.Account;
using RenriRia.DataModel.Response.Account;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// Sign-up, sign-in and the signed-in user's account, through AccountService.
/// </summary>
public partial class AccountClient : BaseClient
{
    internal AccountClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    public async Task<SigninResponse> Signin(SigninArgs args)
    {
        var request = ToRequest<SigninRequest>(args);
        request.DeviceId = _renriRiaClient.Config.DeviceId;
        return await new AccountService(_renriRiaClient.Config).Signin(request);
    }
}
