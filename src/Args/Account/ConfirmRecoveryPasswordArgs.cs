/*
 * Request body confirming a password recovery with a user signature and a verification code, both
 * required non-blank strings.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class ConfirmRecoveryPasswordArgs
    {
        /// <summary>
        /// Language stays English when the field is omitted, and since it is not Required, an
        /// explicit null also passes.
        /// </summary>
        public Language? Language { get; set; } = RenriRia.CommonTypes.Enums.Language.English;
        [Required]
        public string UserSig { get; set; }
        [Required]
        public string VerificationCode { get; set; }
    }
}
