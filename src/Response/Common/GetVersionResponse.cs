/*
 * Marked [Serializable]; Data holds a GetVersionResult and is null until set.
 */
using RenriRia.DataModel.Result.Common;

namespace RenriRia.DataModel.Response.Common;

[Serializable]
public class GetVersionResponse : BaseResponse
{
    public GetVersionResult Data { get; set; } = null!;
}
