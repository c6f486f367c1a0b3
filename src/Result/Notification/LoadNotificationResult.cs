namespace RenriRia.DataModel.Result.Notification
{
    public class LoadNotificationResult
    {
        public class NotificationResult
        {
        }
    }
}
