/*
 * Data is the nested NotificationDetailWithUserView type declared inside
 * ListUserUnReadNotificationResult, null until set.
 */
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class ListUserUnReadNotificationResponse : BaseResponse
{
    public ListUserUnReadNotificationResult.NotificationDetailWithUserView Data { get; set; } = null!;
}
