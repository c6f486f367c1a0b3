using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result.MFA
{
    /// <summary>
    /// The user's options left after the removal; 2FA goes off with the last one.
    /// </summary>
    public class UserRemoveMFAResult
    {
        public bool Enable2FA { get; set; }
        public List<MFAOption> Option { get; set; } = null!;
    }
}
