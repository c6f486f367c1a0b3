/*
 * Extends BaseResponse closed over CreateNotificationError and adds a CreateNotificationResult
 * Data payload, null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class CreateNotificationResponse : BaseResponse<CreateNotificationError>
{
    public CreateNotificationResult Data { get; set; } = null!;
}
