/*
 * Group counterpart of ExtendTemplateOrgStaffFunctionRequest: GroupSig is skipped by the
 * serializer and set in code, and the template is named by TemplateOrgUserFunctionSig rather than
 * TemplateOrgStaffFunctionSig.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class ExtendTemplateOrgStaffGroupFunctionRequest
{
    [JsonIgnore]
    public string GroupSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    public string? CaptchaV2 { get; set; }
    public string? CaptchaV3 { get; set; }
    public long? FromDate { get; set; }
    public long? ToDate { get; set; }
    public string TemplateOrgUserFunctionSig { get; set; } = null!;
}
