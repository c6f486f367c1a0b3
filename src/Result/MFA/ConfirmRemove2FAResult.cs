namespace RenriRia.DataModel.Result.MFA
{
    /// <summary>
    /// The user's 2FA state after the removal.
    /// </summary>
    public class ConfirmRemove2FAResult
    {
        public string UserSig { get; set; } = null!;
        public bool Enable2FA { get; set; }
    }
}
