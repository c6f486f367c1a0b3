/*
 * Adds a DeleteNotificationResult Data payload, null until set, to the non-generic BaseResponse.
 */
using RenriRia.DataModel.Result.Notification;

namespace RenriRia.DataModel.Response.Notification;

public class DeleteNotificationResponse : BaseResponse
{
    public DeleteNotificationResult Data { get; set; } = null!;
}
