/*
 * UserSig is skipped by the serializer and must be set in code; both captcha fields and Status are
 * optional, so each may arrive as null.
 */
using RenriRia.CommonTypes.Enums;
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class ChangeOrgStaffStatusRequest
{
    [JsonIgnore]
    public string UserSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    public string? CaptchaV2 { get; set; }
    public string? CaptchaV3 { get; set; }
    public OrgStaffStatus? Status { get; set; }
}
