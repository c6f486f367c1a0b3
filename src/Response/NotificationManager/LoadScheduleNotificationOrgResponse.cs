/*
 * Data is the nested ScheduleNotificationResponseViewResult type declared inside
 * LoadScheduleNotificationOrgResult, null until set.
 */
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class LoadScheduleNotificationOrgResponse : BaseResponse
{
    public LoadScheduleNotificationOrgResult.ScheduleNotificationResponseViewResult Data { get; set; } = null!;
}
