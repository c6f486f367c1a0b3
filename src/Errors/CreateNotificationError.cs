/*
 * Holds Message and ToSignatures, the latter a single string rather than a list.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class CreateNotificationError
    {
        public string Message { get; set; }
        public string ToSignatures { get; set; }
    }
}
