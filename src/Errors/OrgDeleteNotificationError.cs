/*
 * Holds a single Signatures string, null until assigned.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class OrgDeleteNotificationError
    {
        public string Signatures { get; set; }
    }
}
