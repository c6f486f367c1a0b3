/*
 * Requests a user's organization info under a client code; UserSig is optional and may be null.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Organization
{
    public class UserOrgInfoArgs
    {
        public string UserSig { get; set; }
        [Required]
        public string ClientCode { get; set; }
    }
}
