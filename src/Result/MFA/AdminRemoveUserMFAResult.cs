namespace RenriRia.DataModel.Result.MFA
{
    /// <summary>
    /// The user's 2FA state after the admin's removal.
    /// </summary>
    public class AdminRemoveUserMFAResult
    {
        public string UserSig { get; set; } = null!;
        public bool Enable2FA { get; set; }
    }
}
