/*
 * Only ClientCode is read from JSON; Signature is skipped by the serializer and must be set in
 * code.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request.Organization;

public class ActiveEmailSettingRequest
{
    [JsonIgnore]
    public string? Signature { get; set; }
    public string ClientCode { get; set; } = null!;
}
