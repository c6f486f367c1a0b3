/*
 * OrgSig and UserSig are both skipped by the serializer, leaving ClientCode as the only field read
 * from JSON.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class LoadOrgStaffPermissionsFunctionRequest
{
    [JsonIgnore]
    public string OrgSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
    [JsonIgnore]
    public string UserSig { get; set; } = null!;
}
