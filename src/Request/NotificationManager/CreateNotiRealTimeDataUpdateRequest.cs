/*
 * Describes a data-update notification: message, time, source record, optional file and group,
 * recipients by user id or ToAll, the service type, per-operation results and change counts.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using OperationResult = RenriRia.DataModel.Result.Notification.GetNotificationResult.OperationResult;

namespace RenriRia.DataModel.Request.NotificationManager;

/// <summary>
/// Counts inserted, updated and deleted rows; each count starts at 0.
/// </summary>
public class ChangeSummary
{
    public int Inserted { get; set; }
    public int Updated { get; set; }
    public int Deleted { get; set; }
}

public class CreateNotiRealTimeDataUpdateRequest
{
    public string Message { get; set; }
    public long OnDate { get; set; }
    public int RequestRecordId { get; set; }
    public long? FileNodeId { get; set; }
    public int? GroupId { get; set; }
    public string GroupName { get; set; }
    public List<int> UserIds { get; set; }
    public bool ToAll { get; set; }
    public ETLServiceType ServiceType { get; set; }
    /// <summary>
    /// OperationResult is the type nested in GetNotificationResult, named through the alias in the
    /// usings.
    /// </summary>
    public List<OperationResult> Results { get; set; }
    public ChangeSummary Summary { get; set; }

    public Language? Language { get; set; }
}
