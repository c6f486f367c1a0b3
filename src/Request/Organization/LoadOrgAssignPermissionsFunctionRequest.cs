/*
 * Only ClientCode is read from JSON; OrgSig is skipped by the serializer and set in code.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class LoadOrgAssignPermissionsFunctionRequest
{
    [JsonIgnore]
    public string OrgSig { get; set; } = null!;
    public string ClientCode { get; set; } = null!;
}
