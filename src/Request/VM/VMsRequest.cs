/*
 * Name and GroupSig are both non-nullable and stay null until set.
 */
namespace RenriRia.DataModel.Request.VM;

public class VMsRequest : ServiceRequest
{
    public string Name { get; set; } = null!;
    public string GroupSig { get; set; } = null!;
}
