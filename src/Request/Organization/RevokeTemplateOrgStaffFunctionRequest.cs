/*
 * Carries organization and user signatures, a client code and TemplateOrgStaffFunctionSig, all
 * required. Two optional captcha tokens are each capped by Consts.CaptchaKeyLength.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Organization;

public class RevokeTemplateOrgStaffFunctionRequest
{
    [Required] [MaxLength(Consts.SignatureLength)] public string OrgSig { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [Required] [MaxLength(Consts.UserSigLength)] public string UserSig { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV2 { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV3 { get; set; }

    [Required]
    [MaxLength(Consts.SignatureLength)]
    public string TemplateOrgStaffFunctionSig { get; set; }
}
