/*
 * Holds Message, GroupSigs and OrgSig strings, matching CreateNotificationToOrgError.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class CreateScheduleNotificationToOrgError
    {
        public string Message { get; set; }

        public string GroupSigs { get; set; }
        public string OrgSig { get; set; }
    }
}
