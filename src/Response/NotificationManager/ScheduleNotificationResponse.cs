/*
 * Extends BaseResponse closed over ScheduleNotificationError and adds a ScheduleNotificationResult
 * Data payload that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class ScheduleNotificationResponse : BaseResponse<ScheduleNotificationError>
{
    public ScheduleNotificationResult Data { get; set; } = null!;
}
