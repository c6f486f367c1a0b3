/*
 * Extends BaseResponse closed over ResendNotificationToUnreadUserError and adds a
 * ResendNotificationToUnreadUserResult Data payload that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class ResendNotificationToUnreadUserResponse : BaseResponse<ResendNotificationToUnreadUserError>
{
    public ResendNotificationToUnreadUserResult Data { get; set; } = null!;
}
