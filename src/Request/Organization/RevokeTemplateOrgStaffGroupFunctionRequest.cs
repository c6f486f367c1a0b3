/*
 * Targets a group by signature rather than a user and organization. The client code and
 * TemplateOrgUserFunctionSig are required, and both captcha tokens are optional and length-capped.
 */
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Request.Organization;

public class RevokeTemplateOrgStaffGroupFunctionRequest
{
    [Required] [MaxLength(Consts.UserSigLength)] public string GroupSig { get; set; }

    [Required] [MaxLength(Consts.ClientCodeLength)] public string ClientCode { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV2 { get; set; }

    [MaxLength(Consts.CaptchaKeyLength)] public string CaptchaV3 { get; set; }

    [Required]
    [MaxLength(Consts.SignatureLength)]
    public string TemplateOrgUserFunctionSig { get; set; }
}
