/*
 * Holds NotiSig and Message strings, both null until assigned.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class ResendNotificationToUnreadUserError
    {
        public string NotiSig { get; set; }
        public string Message { get; set; }
    }
}
