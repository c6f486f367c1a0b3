namespace RenriRia.DataModel.Request;

/// <summary>
/// A part of a chunked upload and the ETag it was stored under.
/// </summary>
public class PartEtag
{
    public int PartNumber { get; set; }
    public string ETag { get; set; } = null!;
}
