/*
 * Data is the nested NotificationDetailView type declared inside NotificationDetailResult, null
 * until set.
 */
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class NotificationDetailResponse : BaseResponse
{
    public NotificationDetailResult.NotificationDetailView Data { get; set; } = null!;
}
