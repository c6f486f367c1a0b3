/*
 * Request body submitting a one-time password for the MFA option chosen by the user identified by
 * UserSig, under a client code.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    /// <summary>
    /// Option defaults to MobileApp and Language to English.
    /// </summary>
    public class Verify2FAArgs
    {
        public string DeviceId { get; set; }
        /// <summary>
        /// Language carries no Required, so a null sent explicitly passes validation.
        /// </summary>
        public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
        [Required]
        public string UserSig { get; set; }
        [Required]
        public string OTP { get; set; }
        [Required]
        public string ClientCode { get; set; }
        /// <summary>
        /// Required fails only on an explicit null, because the initializer supplies a value
        /// whenever the field is absent.
        /// </summary>
        [Required]
        public MFAOption? Option { get; set; } = RenriRia.CommonTypes.Enums.MFAOption.MobileApp;
    }
}
