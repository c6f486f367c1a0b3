/*
 * Shared calls: MetaData returns void, while GetVersion is awaited for its response.
 */
using RenriRia.DataModel.Args;
using RenriRia.DataModel.Response.Common;

namespace RenriRia.ApiEndpoints.Interface;

public interface ICommonOperations
{
    void MetaData(MetaDataArgs args);
    Task<GetVersionResponse> GetVersion(GetVersionArgs args);
}
