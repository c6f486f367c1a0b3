// Stand-in of the RenriRia API server: the version route.
using RenriRia.DataModel.Request.Common;
using RenriRia.DataModel.Result.Common;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesCommon()
    {
        MapPlain<GetVersionRequest>("GET", "Org/GetVersion", (request, caller) =>
        {
            State.Org(request.ClientCode);
            return Ok(new GetVersionResult { Version = typeof(StandIn).Assembly.GetName().Version!.ToString() });
        }, open: true);
    }
}
