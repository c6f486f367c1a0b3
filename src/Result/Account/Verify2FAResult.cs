namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The tokens of the session that the one-time code opened, for WithToken and RefreshToken.
    /// </summary>
    public class Verify2FAResult
    {
        public string UserSig { get; set; } = null!;
        public string AccessToken { get; set; } = null!;
        public string RefreshToken { get; set; } = null!;
    }
}
