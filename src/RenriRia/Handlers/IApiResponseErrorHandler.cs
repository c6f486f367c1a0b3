/*
 * A synchronous hook that receives a ResponseResult and returns nothing.
 */
using RenriRia.DataModel.Exceptions;
using RenriRia.DataModel.Result;

namespace RenriRia.Handlers;

public interface IApiResponseErrorHandler
{
    void Handle(ResponseResult response);
}
