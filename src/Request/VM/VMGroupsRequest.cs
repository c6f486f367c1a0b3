/*
 * All three filters are nullable, so omitted ones stay null.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Request.VM;

public class VMGroupsRequest : ServiceRequest
{
    public string? Name { get; set; }
    public VirtualMachineGroupStatus? Status { get; set; }
    public VirtualMachineGroupType? Type { get; set; }
}
