using System.Net.Http.Headers;

namespace RenriRia.DataModel.Request;

/// <summary>
/// PutObject Request
/// </summary>
public class PutObjectRequest : ServiceRequest
{
    /// <summary>
    /// The ReadOnlyMemory class is used to represent a read-only memory region
    /// containing bytes that should not be modified during the operation
    /// </summary>
    internal ReadOnlyMemory<byte> RequestBody { get; set; }
    /// <summary>
    /// Backing field for Key; it starts unset, so Key must be assigned before use.
    /// </summary>
    private string _key = null!;
    /// <summary>
    /// The stream is not owned or disposed of by this class.
    /// </summary>
    private Stream? _objectStreamData;

    /// <summary>
    /// Defaults to PUT; it is internal, so only this assembly can change it.
    /// </summary>
    internal HttpMethod RequestMethod = HttpMethod.Put;

    /// <summary>
    /// Object Key
    /// </summary>
    public string Key
    {
        get => _key;
        set => _key = value;
    }

    /// <summary>
    /// Object data stream
    /// </summary>
    public Stream? ObjectStreamData
    {
        get => _objectStreamData;
        set => _objectStreamData = value;
    }
}
