/*
 * Unlike the per-staff grant request, GroupSig here is read from JSON rather than ignored, and no
 * explicit permission list is carried.
 */
namespace RenriRia.DataModel.Request.Organization;

public class GrantPermissionsGroupOrgStaffFunctionRequest
{
    public string GroupSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    public string? CaptchaV2 { get; set; }
    public string? CaptchaV3 { get; set; }
    public string TemplateOrgUserFunctionSig { get; set; } = null!;
    public long? FromDate { get; set; }
    public long? ToDate { get; set; }
}
