namespace RenriRia.DataModel.Result.NotificationManager
{
    public class LoadScheduleNotificationOrgResult
    {
        public class ScheduleNotificationResponseViewResult
        {
        }
    }
}
