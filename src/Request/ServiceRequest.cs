/*
 * Empty marker interface and abstract base; the protected constructor lets only subclasses create
 * instances.
 */
using System.Net.Http.Headers;

namespace RenriRia.DataModel.Request;

public interface IServiceRequest
{
}

public abstract class ServiceRequest : IServiceRequest
{
    protected ServiceRequest()
    {
    }
}
