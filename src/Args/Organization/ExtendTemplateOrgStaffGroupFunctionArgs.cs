/*
 * Targets a group by GroupSig and names a TemplateOrgUserFunctionSig, with a FromDate and ToDate
 * held as nullable longs, plus optional ClientCode and captcha strings.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;

namespace RenriRia.DataModel.Args.Organization
{
    public class ExtendTemplateOrgStaffGroupFunctionArgs
    {
        public string GroupSig { get; set; }
        public string? ClientCode { get; set; }
        public string? CaptchaV2 { get; set; }
        public string? CaptchaV3 { get; set; }
        public long? FromDate { get; set; }
        public long? ToDate { get; set; }
        public string? TemplateOrgUserFunctionSig { get; set; }
    }
}
