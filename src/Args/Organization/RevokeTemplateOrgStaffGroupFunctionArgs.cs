/*
 * Revokes a template function from a group, both identified by signature, under a client code with
 * two captcha tokens; all five fields must be non-blank strings.
 */
using System.ComponentModel.DataAnnotations;

namespace RenriRia.DataModel.Args.Organization
{
    public class RevokeTemplateOrgStaffGroupFunctionArgs
    {
        [Required]
        public string GroupSig { get; set; }
        [Required]
        public string ClientCode { get; set; }
        [Required]
        public string CaptchaV2 { get; set; }
        [Required]
        public string CaptchaV3 { get; set; }
        [Required]
        public string TemplateOrgUserFunctionSig { get; set; }
    }
}
