namespace RenriRia.DataModel.Result.Notification
{
    public class LoadNotificationResult
    {
        /// <summary>
        /// One page of the user's notifications, newest first. TotalCount counts all of them.
        /// </summary>
        public class NotificationResult
        {
            public List<GetNotificationResult.NotificationResultView> List { get; set; }
            public int TotalCount { get; set; }
            public int PageSize { get; set; }
        }
    }
}
