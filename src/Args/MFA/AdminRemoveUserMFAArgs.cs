/*
 * Identifies a user by signature and a client code for MFA removal; both must be non-blank
 * strings.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.MFA
{
    public class AdminRemoveUserMFAArgs
    {
        [Required]
        public string UserSig { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
