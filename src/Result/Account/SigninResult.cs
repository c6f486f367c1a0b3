namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The tokens of a new session, for WithToken and RefreshToken.
    /// </summary>
    public class SigninResult
    {
        public string UserSig { get; set; } = null!;
        public string? AccessToken { get; set; }
        public string? RefreshToken { get; set; }
        /// <summary>
        /// True, and no tokens, when the user has 2FA on: MFAOption and Verify2FA come next.
        /// </summary>
        public bool Require2FA { get; set; }
    }
}
