using RenriRia.ApiEndpoints.Interface;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Args;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// Uploads of a file or a folder through UploaderService.
/// </summary>
public class ObjectClient : BaseClient, IObjectOperations
{
    internal ObjectClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    public async Task UploadFolder(UploadFolderArgs args)
    {
        TokenRequiredException();
        IUploaderService uploader = new UploaderService(_renriRiaClient.Config);
        await uploader.UploadFolder(args.FolderPath, args.IncludeFolder ?? false, args.ParentFolderName,
            args.SkipExtensions ?? Consts.DefaultSkipExtensions);
    }

    /// <summary>
    /// The object key is the file's path relative to the working folder.
    /// </summary>
    public async Task UploadFile(UploadFileArgs args)
    {
        TokenRequiredException();
        await new UploaderService(_renriRiaClient.Config).UploadFile(args.FilePath);
    }
}
