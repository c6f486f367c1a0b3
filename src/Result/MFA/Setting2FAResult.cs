using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result.MFA
{
    /// <summary>
    /// The user's 2FA setting as stored.
    /// </summary>
    public class Setting2FAResult
    {
        public bool Enable2FA { get; set; }
        public List<MFAOption> Option { get; set; } = null!;
        public MFAOption? Default { get; set; }
    }
}
