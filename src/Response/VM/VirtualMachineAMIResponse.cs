using RenriRia.DataModel.Result.VM;

namespace RenriRia.DataModel.Response.VM;

/// <summary>
/// Response carrying one machine image (AMI).
/// </summary>
public class VirtualMachineAMIResponse : BaseResponse
{
    public VirtualMachineAMIResult Data { get; set; } = null!;
}
