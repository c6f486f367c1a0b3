namespace RenriRia.DataModel.Result.Notification
{
    public class SeenNotificationResult
    {
    }
}
