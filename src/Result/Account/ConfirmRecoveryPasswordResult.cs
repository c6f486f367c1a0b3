namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The key that ResetPassword takes.
    /// </summary>
    public class ConfirmRecoveryPasswordResult
    {
        public string AccessKey { get; set; } = null!;
    }
}
