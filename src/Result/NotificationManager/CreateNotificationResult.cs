namespace RenriRia.DataModel.Result.NotificationManager
{
    public class CreateNotificationResult
    {
        /// <summary>
        /// The notification sent, for NotificationDetail and the read/unread lists.
        /// </summary>
        public string NotiSig { get; set; }
    }
}
