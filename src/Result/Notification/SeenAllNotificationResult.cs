namespace RenriRia.DataModel.Result.Notification
{
    public class SeenAllNotificationResult
    {
    }
}
