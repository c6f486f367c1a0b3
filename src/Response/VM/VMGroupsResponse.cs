using RenriRia.DataModel.Result.VM;

namespace RenriRia.DataModel.Response.VM;

/// <summary>
/// Response carrying the VM groups that match the filters.
/// </summary>
public class VMGroupsResponse : BaseResponse
{
    public List<VMGroupResult> Data { get; set; } = null!;
}
