/*
 * Adds a LoadNotificationConfigResult Data payload, null until set, to the non-generic
 * BaseResponse.
 */
using RenriRia.DataModel.Result.Notification;

namespace RenriRia.DataModel.Response.Notification;

public class LoadNotificationConfigResponse : BaseResponse
{
    public LoadNotificationConfigResult Data { get; set; } = null!;
}
