/*
 * Names a template by TemplateOrgStaffFunctionSig and carries optional FromDate and ToDate;
 * OrgSig, Template and UseTemplate are skipped by the serializer, so they must be filled in code
 * before use.
 */
using RenriRia.DataModel.Models.OrgModels;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class ExtendTemplateOrgStaffFunctionRequest
{
    [JsonIgnore]
    public string OrgSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    public string UserSig { get; set; } = null!;
    public string? CaptchaV2 { get; set; }
    public string? CaptchaV3 { get; set; }
    public long? FromDate { get; set; }
    public long? ToDate { get; set; }
    public string TemplateOrgStaffFunctionSig { get; set; } = null!;
    /// <summary>
    /// Template and UseTemplate are internal, JSON-ignored slots for server-side lookups.
    /// </summary>
    [JsonIgnore]
    internal TemplateOrgUserFunction? Template { get; set; }
    /// <summary>
    /// Non-nullable yet initialized to null!, unlike the nullable Template, so reading it before
    /// assignment yields null.
    /// </summary>
    [JsonIgnore]
    internal TemplateOrgUserFunctionUse UseTemplate { get; set; } = null!;
}
