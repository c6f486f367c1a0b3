/*
 * Holds an optional Name and a GroupSig that has no initializer.
 */
namespace RenriRia.DataModel.Args.VM
{
    public class VMsArgs
    {
        public string? Name { get; set; }
        public string GroupSig { get; set; }
    }
}
