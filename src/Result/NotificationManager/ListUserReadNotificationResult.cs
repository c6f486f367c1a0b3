namespace RenriRia.DataModel.Result.NotificationManager
{
    public class ListUserReadNotificationResult
    {
        public class NotificationDetailWithUserView
        {
        }
    }
}
