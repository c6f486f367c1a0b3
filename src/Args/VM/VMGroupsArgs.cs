/*
 * Holds optional Name, VirtualMachineGroupStatus and VirtualMachineGroupType values, each null
 * unless assigned.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.VM
{
    public class VMGroupsArgs
    {
        public string? Name { get; set; }
        public VirtualMachineGroupStatus? Status { get; set; }
        public VirtualMachineGroupType? Type { get; set; }
    }
}
