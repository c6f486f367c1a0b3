/*
 * Data is the nested NotificationResultView type declared inside GetNotificationResult.
 */
using RenriRia.DataModel.Result.Notification;

namespace RenriRia.DataModel.Response.Notification;

public class GetNotificationResponse : BaseResponse
{
    public GetNotificationResult.NotificationResultView Data { get; set; } = null!;
}
