using RenriRia.DataModel.Result.VM;

namespace RenriRia.DataModel.Response.VM;

/// <summary>
/// Response carrying one VM.
/// </summary>
public class VMInfoResponse : BaseResponse
{
    public VMInfoResult Data { get; set; } = null!;
}
