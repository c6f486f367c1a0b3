/*
 * Extends BaseResponse closed over CreateNotiAttachmentExtractError and adds a
 * CreateNotiAttachmentExtractResult Data payload that is null until set.
 */
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRia.DataModel.Response.NotificationManager;

public class CreateNotiAttachmentExtractResponse : BaseResponse<CreateNotiAttachmentExtractError>
{
    public CreateNotiAttachmentExtractResult Data { get; set; } = null!;
}
