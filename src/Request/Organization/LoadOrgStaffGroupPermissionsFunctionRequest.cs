/*
 * ClientCode comes from JSON; GroupSig is skipped by the serializer and must be assigned in code.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class LoadOrgStaffGroupPermissionsFunctionRequest
{
    public string ClientCode { get; set; } = null!;
    [JsonIgnore]
    public string GroupSig { get; set; } = null!;
}
