/*
 * Extends BaseResponse closed over DeleteScheduleNotificationOrgError and adds a
 * DeleteScheduleNotificationOrgResult Data payload that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class DeleteScheduleNotificationOrgResponse : BaseResponse<DeleteScheduleNotificationOrgError>
{
    public DeleteScheduleNotificationOrgResult Data { get; set; } = null!;
}
