/*
 * Adds a SeenNotificationResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.Notification;

namespace RenriRia.DataModel.Response.Notification;

public class SeenNotificationResponse : BaseResponse
{
    public SeenNotificationResult Data { get; set; } = null!;
}
