/*
 * Extends BaseResponse closed over CreateScheduleNotificationToOrgError and adds a
 * CreateScheduleNotificationToOrgResult Data payload that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class CreateScheduleNotificationToOrgResponse : BaseResponse<CreateScheduleNotificationToOrgError>
{
    public CreateScheduleNotificationToOrgResult Data { get; set; } = null!;
}
