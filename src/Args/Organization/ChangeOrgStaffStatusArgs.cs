/*
 * Names one staff member by UserSig, with an optional OrgStaffStatus, ClientCode and two captcha
 * strings, each null unless assigned.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.Organization
{
    public class ChangeOrgStaffStatusArgs
    {
        public string UserSig { get; set; }
        public string? ClientCode { get; set; }
        public string? CaptchaV2 { get; set; }
        public string? CaptchaV3 { get; set; }
        public OrgStaffStatus? Status { get; set; }
    }
}
