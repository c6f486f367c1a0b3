/*
 * Holds a single ScheduleSig string, like DeleteScheduleNotificationOrgError.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class ModifyScheduleNotificationError
    {
        public string ScheduleSig { get; set; }
    }
}
