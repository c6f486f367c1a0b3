/*
 * Adds a SeenAllNotificationResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.Notification;

namespace RenriRia.DataModel.Response.Notification;

public class SeenAllNotificationResponse : BaseResponse
{
    public SeenAllNotificationResult Data { get; set; } = null!;
}
