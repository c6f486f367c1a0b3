/*
 * Functions starts as an empty list, so an omitted field yields no functions rather than null;
 * FromDate and ToDate are optional longs that stay null when omitted.
 */
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class CreateOrgStaffTemplateFunctionRequest
{
    public string OrgSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    public string Name { get; set; } = null!;
    public long? FromDate { get; set; }
    public long? ToDate { get; set; }
    public string? CaptchaV2 { get; set; }
    public string? CaptchaV3 { get; set; }
    public List<UserGroupFunctionView> Functions { get; set; } = new List<UserGroupFunctionView>();
    /// <summary>
    /// Internal and skipped by the serializer, so JSON input cannot set it; it keeps the UserAdmin
    /// default unless code in this assembly changes it.
    /// </summary>
    [JsonIgnore]
    internal TemplateUserFunctionType? Type { get; set; } = TemplateUserFunctionType.UserAdmin;
}
