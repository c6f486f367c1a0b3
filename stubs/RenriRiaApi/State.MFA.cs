// Stand-in of the RenriRia API server: a user's 2FA setting and the codes mailed for it.
using RenriRia.CommonTypes.Enums;

namespace RenriRiaApi;

public partial class Account
{
    public bool Enable2FA { get; set; }
    public List<MFAOption> MFAOptions { get; set; } = new();
    public MFAOption? MFADefault { get; set; }
    /// <summary>
    /// The one-time code of a sign-in's second step, and the option it was sent for.
    /// </summary>
    public string? OneTimeCode { get; set; }
    public MFAOption? OneTimeOption { get; set; }
    /// <summary>
    /// The code that ConfirmRemove2FA needs to turn 2FA off.
    /// </summary>
    public string? Remove2FACode { get; set; }
}
