namespace RenriRia.DataModel.Result.Account
{
    public class Verify2FAResult
    {
    }
}
