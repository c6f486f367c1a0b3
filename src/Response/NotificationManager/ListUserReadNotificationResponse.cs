/*
 * Data is the nested NotificationDetailWithUserView type declared inside
 * ListUserReadNotificationResult, null until set.
 */
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class ListUserReadNotificationResponse : BaseResponse
{
    public ListUserReadNotificationResult.NotificationDetailWithUserView Data { get; set; } = null!;
}
