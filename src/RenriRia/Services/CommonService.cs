/*
 * Reads version data from Org/GetVersion with a GET whose request fields form the query string. A
 * null parse maps to 400, an unrecoverable 401 to 401, and any other failure to 500.
 */
using RenriRia.DataModel.Common;
using RenriRia.DataModel.Request.Common;
using RenriRia.DataModel.Response.Common;
using RenriRia.Helper;
using System;
using System.Threading.Tasks;

namespace RenriRia.Services
{
  internal class CommonService : BaseService, ICommonService
  {
    readonly string API_GET_VERSION = "Org/GetVersion";

    public CommonService(IClientConfig config) : base(config) { }

    internal async Task<GetVersionResponse> GetVersion(GetVersionRequest requestData)
    {
      try
      {
        string url = MakeUrlRequest(API_GET_VERSION);
        string response = await CreateGetAsync(url, requestData);
        // Parsed with Utils.Json2Obj, not the SignedDataStrToObject used by the account and
        // feedback services.
        var dataObj = Utils.Json2Obj<GetVersionResponse>(response);
        if (dataObj != null)
        {
          return dataObj;
        }
        return InvalidResponse<GetVersionResponse>();
      }
      catch (Exception ex)
      {
        if (typeof(UnauthorizedAccessException).IsAssignableFrom(ex.GetType()))
        {
          return UnauthorizedResponse<GetVersionResponse>();
        }
        return ExceptionResponse<GetVersionResponse>("");
      }
    }
  }
}
