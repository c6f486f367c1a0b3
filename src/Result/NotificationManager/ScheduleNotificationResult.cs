namespace RenriRia.DataModel.Result.NotificationManager
{
    public class ScheduleNotificationResult
    {
        /// <summary>
        /// The schedule, for ModifyScheduleNotificationOrg and DeleteScheduleNotificationOrg.
        /// </summary>
        public string ScheduleSig { get; set; }
    }
}
