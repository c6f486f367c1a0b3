/*
 * Names a user by signature and a client code, both required and length-capped by Consts.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.MFA
{
    public class AdminRemoveUserMFARequest
    {
        [Required]
        [MaxLength(Consts.UserSigLength)]
        public string UserSig { get; set; }

        [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    }
}
