/*
 * Both upload calls return a bare Task, so completion is their only result.
 */
using RenriRia.DataModel.Args;

namespace RenriRia.ApiEndpoints.Interface;

public interface IObjectOperations
{
    Task UploadFolder(UploadFolderArgs args);
    Task UploadFile(UploadFileArgs args);
}
