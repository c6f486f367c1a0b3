namespace RenriRia.DataModel.Result.NotificationManager
{
    public class ListUserUnReadNotificationResult
    {
        public class NotificationDetailWithUserView
        {
        }
    }
}
