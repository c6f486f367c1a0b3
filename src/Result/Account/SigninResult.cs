namespace RenriRia.DataModel.Result.Account
{
    public class SigninResult
    {
    }
}
