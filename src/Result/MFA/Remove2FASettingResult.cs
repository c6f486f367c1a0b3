namespace RenriRia.DataModel.Result.MFA
{
    public class Remove2FASettingResult
    {
    }
}
