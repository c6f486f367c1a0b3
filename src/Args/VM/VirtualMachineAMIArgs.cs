/*
 * Carries a single Sig string, null until assigned.
 */
namespace RenriRia.DataModel.Args.VM
{
    public class VirtualMachineAMIArgs
    {
        public string Sig { get; set; }
    }
}
