namespace RenriRia.DataModel.Result.NotificationManager
{
    public class ResendNotificationToUnreadUserResult
    {
    }
}
