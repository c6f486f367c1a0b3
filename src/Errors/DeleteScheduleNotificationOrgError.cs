/*
 * Holds a single ScheduleSig string, like ModifyScheduleNotificationError.
 */
using RenriRia.CommonTypes;

namespace RenriRia.DataModel.Errors
{
    public class DeleteScheduleNotificationOrgError
    {
        public string ScheduleSig { get; set; }
    }
}
