/*
 * OrgSig is skipped by the serializer and must be set in code; the request names a template by
 * TemplateOrgStaffFunctionSig and also carries Permissions, which starts empty, so an omitted list
 * is empty rather than null.
 */
using RenriRia.DataModel.Models.OrgModels;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class GrantPermissionsOrgStaffFunctionRequest
{
    [JsonIgnore]
    public string OrgSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    public string UserSig { get; set; } = null!;
    public string? CaptchaV2 { get; set; }
    public string? CaptchaV3 { get; set; }
    public string TemplateOrgStaffFunctionSig { get; set; } = null!;
    public long? FromDate { get; set; }
    public long? ToDate { get; set; }
    public List<UserGroupFunctionView> Permissions { get; set; } = new List<UserGroupFunctionView>();
}
