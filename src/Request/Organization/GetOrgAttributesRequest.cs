/*
 * Its only field is skipped by the serializer, so JSON input fills nothing.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class GetOrgAttributesRequest
{
    [JsonIgnore]
    public string ClientCode { get; set; } = null!;
}
