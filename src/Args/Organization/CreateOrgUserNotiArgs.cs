/*
 * Carries a message, an optional ToSignatures list and a ToAll flag that starts as false.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Attributes;

namespace RenriRia.DataModel.Args.Organization
{
    public class CreateOrgUserNotiArgs
    {
        public string Message { get; set; }
        public List<string>? ToSignatures { get; set; }
        public bool? ToAll { get; set; } = false;
    }
}
