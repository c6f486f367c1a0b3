using System.Net;

namespace RenriRia.DataModel.Response;

/// <summary>
/// Status and message of every reply.
/// </summary>
public class BaseResponse
{
    public HttpStatusCode HttpStatusCode { get; set; }
    public string? Message { get; set; }
}

/// <summary>
/// A reply that also names the fields that were refused.
/// </summary>
public class BaseResponse<TError> : BaseResponse
{
    public TError? Error { get; set; }
}
