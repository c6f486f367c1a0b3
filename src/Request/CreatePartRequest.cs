/*
 * Signature is skipped by System.Text.Json, so only PartNumber and UploadId travel as JSON;
 * PartNumber defaults to zero.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request;

public class CreatePartRequest : ServiceRequest
{
    [JsonIgnore]
    public string Signature { get; set; } = null!;

    public int PartNumber { get; set; }

    public string UploadId { get; set; } = null!;
}
