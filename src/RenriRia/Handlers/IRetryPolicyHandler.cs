/*
 * Receives a request factory rather than a result, so it can run the request again.
 */
using RenriRia.DataModel.Exceptions;
using RenriRia.DataModel.Result;

namespace RenriRia.Handlers;

internal interface IRetryPolicyHandler
{
    Task<ResponseResult> Handle(Func<Task<ResponseResult>> executeRequestCallback);
}
