/*
 * Carries two required signatures, OrgSig and Signature, plus a required client code, each
 * length-capped by Consts. Two optional captcha tokens may be null, since MaxLength passes null.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Organization;

public class DeleteTemplateOrgStaffFunctionRequest
{
    [Required] [MaxLength(Consts.SignatureLength)] public string OrgSig { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV2 { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV3 { get; set; }
    [Required] [MaxLength(Consts.SignatureLength)] public string Signature { get; set; }
}
