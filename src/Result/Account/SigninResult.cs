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
    }
}
