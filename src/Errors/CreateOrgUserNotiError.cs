/*
 * Holds Message, ToSignatures as one string rather than a list, and a nullable ClientCode.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class CreateOrgUserNotiError
    {
        public string? ClientCode { get; set; }
        public string Message { get; set; }
        public string ToSignatures { get; set; }
    }
}
