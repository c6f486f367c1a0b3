using RenriRia.DataModel.Result;

namespace RenriRia.DataModel.Response.VM;

/// <summary>
/// Response carrying the VMs of one group.
/// </summary>
public class VMsResponse : BaseResponse
{
    public VMsResult.VMsResultView Data { get; set; } = null!;
}
