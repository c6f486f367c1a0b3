/*
 * Identifies an organization, client and user by required, length-capped values and carries the
 * permission as an OrgGroupFunctionView, which must not be null. Both captcha tokens are optional.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRia.DataModel.Request.Organization;

public class RevokeOrgStaffPermissionsFunctionRequest
{
    [Required] [MaxLength(Consts.UserSigLength)] public string OrgSig { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [Required] [MaxLength(Consts.UserSigLength)] public string UserSig { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV2 { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV3 { get; set; }

    [Required] public OrgGroupFunctionView Permission { get; set; }
}
