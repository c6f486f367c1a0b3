/*
 * OrgSig is skipped by the serializer and must be set in code; Permission is a single
 * UserGroupFunctionView that stays null until assigned, and both captcha fields are optional.
 */
using RenriRia.DataModel.Models.OrgModels;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class ExtendOrgStaffPermissionsFunctionRequest
{
    [JsonIgnore]
    public string OrgSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    public string UserSig { get; set; } = null!;
    public string? CaptchaV2 { get; set; }
    public string? CaptchaV3 { get; set; }
    public UserGroupFunctionView Permission { get; set; } = null!;
}
