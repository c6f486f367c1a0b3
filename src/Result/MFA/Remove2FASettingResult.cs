namespace RenriRia.DataModel.Result.MFA
{
    /// <summary>
    /// The user whose code was mailed, for ConfirmRemove2FA.
    /// </summary>
    public class Remove2FASettingResult
    {
        public string UserSig { get; set; } = null!;
    }
}
