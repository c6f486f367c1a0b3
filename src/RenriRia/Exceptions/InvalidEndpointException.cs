namespace RenriRia.Exceptions;

/// <summary>
/// Thrown when an endpoint is not a valid URL.
/// </summary>
public class InvalidEndpointException : Exception
{
    public InvalidEndpointException(string message) : base(message)
    {
    }
}
