/*
 * Extends BaseResponse closed over OrgDeleteNotificationError and adds an
 * OrgDeleteNotificationResult Data payload that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class OrgDeleteNotificationResponse : BaseResponse<OrgDeleteNotificationError>
{
    public OrgDeleteNotificationResult Data { get; set; } = null!;
}
