namespace RenriRia.DataModel.Result.Account
{
    public class GetFunctionResult
    {
    }
}
