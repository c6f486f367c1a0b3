using RenriRia.CommonTypes.Enums;

namespace RenriRia.DataModel.Result.NotificationManager
{
    public class NotificationDetailResult
    {
        /// <summary>
        /// A notification as its sender sees it: how many users it went to and how many read it.
        /// </summary>
        public class NotificationDetailView
        {
            public string NotiSig { get; set; }
            public string Message { get; set; }
            public string? SenderName { get; set; }
            public Language? Language { get; set; }
            public int SendUserQuantity { get; set; }
            public int ReadUserQuantity { get; set; }
            public long OnDate { get; set; }
        }
    }
}
