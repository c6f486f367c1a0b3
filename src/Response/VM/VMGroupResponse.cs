using RenriRia.DataModel.Result.VM;

namespace RenriRia.DataModel.Response.VM;

/// <summary>
/// Response carrying one VM group.
/// </summary>
public class VMGroupResponse : BaseResponse
{
    public VMGroupResult Data { get; set; } = null!;
}
