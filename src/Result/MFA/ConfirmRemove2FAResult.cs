namespace RenriRia.DataModel.Result.MFA
{
    public class ConfirmRemove2FAResult
    {
    }
}
