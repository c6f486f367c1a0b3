// Stand-in of the RenriRia API server: uploads in progress and their presigned addresses.
namespace RenriRiaApi;

/// <summary>
/// An object on its way up: whole at one address, or in parts under an upload id and signature.
/// </summary>
public class Upload
{
    public string Key { get; set; } = "";
    public string Signature { get; set; } = "";
    public Dictionary<int, Part> Parts { get; } = new();
}

/// <summary>
/// A part received at its address, and the ETag it was answered with.
/// </summary>
public record Part(byte[] Bytes, string ETag);

public partial class State
{
    /// <summary>
    /// Multipart uploads by upload id.
    /// </summary>
    public Dictionary<string, Upload> Uploads { get; } = new();

    /// <summary>
    /// Presigned addresses by the id in their path: the upload, and the part number (0 for a whole
    /// file). An address takes one PUT.
    /// </summary>
    public Dictionary<string, (Upload Upload, int PartNumber)> Addresses { get; } = new();
}
