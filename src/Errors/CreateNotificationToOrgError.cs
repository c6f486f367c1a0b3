/*
 * Holds Message, GroupSigs and OrgSig strings, the same fields as
 * CreateScheduleNotificationToOrgError.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class CreateNotificationToOrgError
    {
        public string Message { get; set; }

        public string GroupSigs { get; set; }
        public string OrgSig { get; set; }
    }
}
