namespace RenriRia.DataModel.Result.NotificationManager
{
    public class LoadNotiSendByOrgResult
    {
        /// <summary>
        /// One page of the notifications the organization has sent, newest first.
        /// </summary>
        public class ListNotificationSendByOrgResult
        {
            public List<NotificationDetailResult.NotificationDetailView> List { get; set; }
            public int TotalCount { get; set; }
            public int PageSize { get; set; }
        }
    }
}
