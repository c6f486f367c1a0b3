/*
 * Extends BaseResponse closed over CreateNotificationToOrgError and adds a matching result payload
 * that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class CreateNotificationToOrgResponse : BaseResponse<CreateNotificationToOrgError>
{
    public CreateNotificationToOrgResult Data { get; set; } = null!;
}
