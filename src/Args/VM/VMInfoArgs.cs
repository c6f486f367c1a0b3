/*
 * Pairs a Sig with an optional VirtualMachineStatus, matching VMGroupArgs field for field.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.VM
{
    public class VMInfoArgs
    {
        public string Sig { get; set; }
        public VirtualMachineStatus? Status { get; set; }
    }
}
