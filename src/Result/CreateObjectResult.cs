namespace RenriRia.DataModel.Result;

/// <summary>
/// A presigned URL for the whole file, or, for a file larger than one part, an upload id and its
/// signature.
/// </summary>
public class CreateObjectResult
{
    public string? UploadPartId { get; set; }
    public string? PresignedURL { get; set; }
    public string? Signature { get; set; }
}
