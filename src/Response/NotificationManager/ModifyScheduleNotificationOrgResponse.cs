/*
 * Its error type is ModifyScheduleNotificationError, without the Org suffix that its result type
 * ModifyScheduleNotificationOrgResult carries.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class ModifyScheduleNotificationOrgResponse : BaseResponse<ModifyScheduleNotificationError>
{
    public ModifyScheduleNotificationOrgResult Data { get; set; } = null!;
}
