/*
 * Data is the nested ListNotificationSendByOrgResult type inside LoadNotiSendByOrgResult, null
 * until set.
 */
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class LoadNotiSendByOrgResponse :BaseResponse
{
    public LoadNotiSendByOrgResult.ListNotificationSendByOrgResult Data { get; set; } = null!;
}
