/*
 * Adds a required user signature and client code, each length-capped by Consts, to the
 * ServiceRequest fields.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Organization
{
    public class UserOrgInfoRequest : ServiceRequest
    {
        [Required] [MaxLength(Consts.UserSigLength)] public string UserSig { get; set; }

        [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }
    }
}
