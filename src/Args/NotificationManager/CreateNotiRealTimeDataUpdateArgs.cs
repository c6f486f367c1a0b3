/*
 * Data for a notification about a real-time data update: a message with per-operation results and
 * an insert, update and delete summary for a request record, an optional file node or group, sent
 * to listed users or all.
 */
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using OperationResult = RenriRia.DataModel.Result.Notification.GetNotificationResult.OperationResult;
using RenriRia.DataModel.Request.NotificationManager;

namespace RenriRia.DataModel.Args.NotificationManager
{
    /// <summary>
    /// Holds inserted, updated and deleted counts; the Summary property below does not use this
    /// class.
    /// </summary>
    public class ChangeSummary
    {
        public int Inserted { get; set; }
        public int Updated { get; set; }
        public int Deleted { get; set; }
    }

    public class CreateNotiRealTimeDataUpdateArgs
    {
        public string Message { get; set; }
        public long OnDate { get; set; }
        public int RequestRecordId { get; set; }
        public long? FileNodeId { get; set; }
        public int? GroupId { get; set; }
        public string GroupName { get; set; }
        public List<int> UserIds { get; set; }
        public bool ToAll { get; set; }

        /// <summary>
        /// Loại dịch vụ gửi thông báo cập nhật dữ liệu realtime: Import mapping, Processor, Process Extractor
        /// </summary>
        public ETLServiceType ServiceType { get; set; }
        /// <summary>
        /// OperationResult is the alias for the type nested in GetNotificationResult.
        /// </summary>
        public List<OperationResult> Results { get; set; }
        /// <summary>
        /// Full qualification is needed: inside this namespace the ChangeSummary declared above
        /// takes precedence over the using directive, so the bare name would bind to the local
        /// class.
        /// </summary>
        public RenriRia.DataModel.Request.NotificationManager.ChangeSummary Summary { get; set; }
        public Language? Language { get; set; }
    }
}
