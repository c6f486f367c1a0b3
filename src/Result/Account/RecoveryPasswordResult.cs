namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The account whose password is recovered, for ConfirmRecoveryPassword.
    /// </summary>
    public class RecoveryPasswordResult
    {
        public string UserSig { get; set; } = null!;
    }
}
