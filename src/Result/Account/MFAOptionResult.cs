using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result.Account
{
    /// <summary>
    /// The option a one-time code was sent by, for Verify2FA.
    /// </summary>
    public class MFAOptionResult
    {
        public string UserSig { get; set; } = null!;
        public MFAOption Option { get; set; }
    }
}
