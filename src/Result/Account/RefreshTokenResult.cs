namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The tokens that replace the ones sent.
    /// </summary>
    public class RefreshTokenResult
    {
        public string AccessToken { get; set; } = null!;
        public string RefreshToken { get; set; } = null!;
    }
}
