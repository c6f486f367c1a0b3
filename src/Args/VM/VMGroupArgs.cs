/*
 * Names one item by Sig with an optional VirtualMachineStatus; same shape as VMInfoArgs.
 */
using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Args.VM
{
    public class VMGroupArgs
    {
        public string Sig { get; set; }
        public VirtualMachineStatus? Status { get; set; }
    }
}
