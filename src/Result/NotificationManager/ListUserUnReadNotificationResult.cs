namespace RenriRia.DataModel.Result.NotificationManager
{
    public class ListUserUnReadNotificationResult
    {
        /// <summary>
        /// Same shape as the read list; List holds the users who have not read it yet.
        /// </summary>
        public class NotificationDetailWithUserView : ListUserReadNotificationResult.NotificationDetailWithUserView
        {
        }
    }
}
