/*
 * Holds a nullable ClientCode and a Signatures string.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class RemoveOrgUserNotiError
    {
        public string? ClientCode { get; set; }
        public string Signatures { get; set; }
    }
}
