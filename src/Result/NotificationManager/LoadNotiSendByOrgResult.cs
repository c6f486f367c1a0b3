namespace RenriRia.DataModel.Result.NotificationManager
{
    public class LoadNotiSendByOrgResult
    {
        public class ListNotificationSendByOrgResult
        {
        }
    }
}
