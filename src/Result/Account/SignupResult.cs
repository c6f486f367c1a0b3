namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The pending account, for VerifySignup and ResendVerificationCode.
    /// </summary>
    public class SignupResult
    {
        public string UserSig { get; set; } = null!;
    }
}
