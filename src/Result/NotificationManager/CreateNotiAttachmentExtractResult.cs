namespace RenriRia.DataModel.Result.NotificationManager
{
    public class CreateNotiAttachmentExtractResult
    {
    }
}
