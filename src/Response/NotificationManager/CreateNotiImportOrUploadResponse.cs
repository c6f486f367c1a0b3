/*
 * Extends BaseResponse closed over CreateNotiImportOrUploadError and adds a matching result
 * payload that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class CreateNotiImportOrUploadResponse : BaseResponse<CreateNotiImportOrUploadError>
{
    public CreateNotiImportOrUploadResult Data { get; set; } = null!;
}
