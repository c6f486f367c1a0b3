namespace RenriRia.DataModel.Result.NotificationManager
{
    public class NotificationDetailResult
    {
        public class NotificationDetailView
        {
        }
    }
}
