using RenriRia.CommonTypes.Enums;
using RenriRia.CommonTypes.RequestReceiver;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.MFA
{
    /// <summary>
    /// An empty Option list passes Required.
    /// </summary>
    public class Setting2FAArgs
    {
        [Required]
        public string ClientCode { get; set; }
        [Required]
        public List<MFAOption> Option { get; set; }
        /// <summary>
        /// Nullable, so an explicit null replaces the false default.
        /// </summary>
        public bool? Enable2FA { get; set; } = false;
        /// <summary>
        /// The default MobileApp satisfies Required. Only an explicit null fails.
        /// </summary>
        [Required]
        public MFAOption? Default { get; set; } = MFAOption.MobileApp;
    }
}
