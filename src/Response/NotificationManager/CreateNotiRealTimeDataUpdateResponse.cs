/*
 * Extends BaseResponse closed over CreateNotiRealTimeDataUpdateError and adds a
 * CreateNotiRealTimeDataUpdateResult Data payload that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class CreateNotiRealTimeDataUpdateResponse : BaseResponse<CreateNotiRealTimeDataUpdateError>
{
    public CreateNotiRealTimeDataUpdateResult Data { get; set; } = null!;
}
