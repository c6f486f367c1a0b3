using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result.NotificationManager
{
    public class LoadScheduleNotificationOrgResult
    {
        /// <summary>
        /// One scheduled notification. SentOnDate is null until a time is set; NotiSig is null until
        /// it has gone out.
        /// </summary>
        public class ScheduleNotificationView
        {
            public string ScheduleSig { get; set; }
            public string Message { get; set; }
            public Language? Language { get; set; }
            public long? SentOnDate { get; set; }
            public string? NotiSig { get; set; }
        }

        /// <summary>
        /// One page of the organization's scheduled notifications.
        /// </summary>
        public class ScheduleNotificationResponseViewResult
        {
            public List<ScheduleNotificationView> List { get; set; }
            public int TotalCount { get; set; }
            public int PageSize { get; set; }
        }
    }
}
