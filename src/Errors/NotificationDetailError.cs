/*
 * Holds a single NotiSig string, null until assigned.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class NotificationDetailError
    {
        public string NotiSig { get; set; }
    }
}
