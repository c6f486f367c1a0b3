namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The Google address to send the user to.
    /// </summary>
    public class LoginWithGoogleResult
    {
        public string Url { get; set; } = null!;
    }
}
