namespace RenriRia.DataModel.Result.MFA
{
    public class UserRemoveMFAResult
    {
    }
}
