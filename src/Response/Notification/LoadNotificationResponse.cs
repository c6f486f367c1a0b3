/*
 * Data is the nested NotificationResult type declared inside LoadNotificationResult.
 */
using RenriRia.DataModel.Result.Notification;

namespace RenriRia.DataModel.Response.Notification;

public class LoadNotificationResponse : BaseResponse
{
    public LoadNotificationResult.NotificationResult Data { get; set; } = null!;
}
