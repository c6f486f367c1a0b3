/*
 * Confirms a sign-up by pairing the user signature with its verification code; both must be
 * non-blank.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Account
{
    public class VerifySignupArgs
    {
        [Required]
        public string UserSig { get; set; }
        [Required]
        public string VerificationCode { get; set; }
    }
}
