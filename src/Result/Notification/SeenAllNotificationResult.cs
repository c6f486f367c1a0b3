namespace RenriRia.DataModel.Result.Notification
{
    /// <summary>
    /// The requested page of the user's notifications, after all were marked seen.
    /// </summary>
    public class SeenAllNotificationResult : LoadNotificationResult.NotificationResult
    {
    }
}
