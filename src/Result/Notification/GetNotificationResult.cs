/*
 * Groups plain data classes under GetNotificationResult, with NotificationResultView as the outer
 * record. It holds a notification id, signature, message, sender id, seen flag, optional creation
 * date, optional Language, and two nested detail objects. InfoExtract carries int-coded fields.
 * InfoDataChange carries a service type, a list of OperationResult entries and a ChangeSummary of
 * inserted, updated and deleted counts. None of the classes has behaviour, and no property has a
 * default, so reference members stay null until set.
 */
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.UserModels;

namespace RenriRia.DataModel.Result.Notification;

public class GetNotificationResult
{
    public class InfoExtract
    {
        public int ExtractId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// An int timestamp here, while InfoDataChange.OnDate below is a long, so the two do not
        /// share one range.
        /// </summary>
        public int OnDate { get; set; }

        public int Status { get; set; }

        public int ErrorFile { get; set; }
    }

    public class InfoDataChange
    {
        public int                      RequestRecordId { get; set; }

        public ETLServiceType           ServiceType { get; set; }

        public List<OperationResult>    Results { get; set; }

        public ChangeSummary            Summary { get; set; }

        public long                     OnDate { get; set; }
    }

    public class OperationResult
    {
        public OperationType            OperationType { get; set; }

        public string                   Target { get; set; }

        public string                   Key { get; set; }

        public bool                     Success { get; set; }

        /// <summary>
        /// The only nullable member of OperationResult, so an entry may carry no message at all.
        /// </summary>
        public string?                  ErrorMessage { get; set; }
    }

    public class ChangeSummary
    {
        public int Inserted { get; set; }

        public int Updated { get; set; }

        public int Deleted { get; set; }
    }

    public class NotificationResultView
    {
        public int                      NotiId { get; set; }

        public string                   Signature { get; set; }

        public string                   Message { get; set; }

        public int                      SenderId { get; set; }

        public bool                     IsSeen { get; set; }

        public long?                    CreatedDate { get; set; }

        public InfoExtract              InfoExtract { get; set; }

        public InfoDataChange           InfoDataChange { get; set; }

        /// <summary>
        /// Nullable, so a view can be built with no Language value.
        /// </summary>
        public Language?                 Language { get; set; }
    }
}
