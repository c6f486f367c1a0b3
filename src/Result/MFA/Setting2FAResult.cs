namespace RenriRia.DataModel.Result.MFA
{
    public class Setting2FAResult
    {
    }
}
