/*
 * Carries PartEtags and UploadId as JSON; Signature is skipped by System.Text.Json and must be set
 * in code.
 */
using System.Text.Json.Serialization;

namespace RenriRia.DataModel.Request;

public class CompletePartRequest : ServiceRequest
{
    [JsonIgnore]
    public string Signature { get; set; } = null!;
    
    public List<PartEtag> PartEtags { get; set; } = null!;

    public string UploadId { get; set; } = null!;
}
