/*
 * Confirms removal of two-factor settings with a verification code for the user named by UserSig,
 * under a client code.
 */
using RenriRia.CommonTypes;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.MFA
{
    public class ConfirmRemove2FAArgs
    {
        [Required]
        public string ClientCode { get; set; }
        [Required]
        public string VerificationCode { get; set; }
        [Required]
        public string UserSig { get; set; }
        /// <summary>
        /// Language has no initializer, so it is null when omitted.
        /// </summary>
        public Language? Language { get; set; }
    }
}
