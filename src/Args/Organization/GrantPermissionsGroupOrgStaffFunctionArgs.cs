/*
 * Has the same seven properties as ExtendTemplateOrgStaffGroupFunctionArgs: GroupSig,
 * TemplateOrgUserFunctionSig, a nullable FromDate and ToDate, and optional ClientCode and captcha
 * strings.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;

namespace RenriRia.DataModel.Args.Organization
{
    public class GrantPermissionsGroupOrgStaffFunctionArgs
    {
        public string GroupSig { get; set; }
        public string? ClientCode { get; set; }
        public string? CaptchaV2 { get; set; }
        public string? CaptchaV3 { get; set; }
        public string? TemplateOrgUserFunctionSig { get; set; }
        public long? FromDate { get; set; }
        public long? ToDate { get; set; }
    }
}
