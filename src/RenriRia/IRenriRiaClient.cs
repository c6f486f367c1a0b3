/*
 * The root client contract inherits the shared MetaData and GetVersion calls. It exposes each
 * feature area as a concrete client-class property alongside its ClientConfig, rather than through
 * the operation interfaces. The internal IUploaderService declares one folder-upload call that
 * takes a path, a flag, a parent folder name and a list of extension strings.
 */
using RenriRia.RenriRiaClient;
using RenriRia.ApiEndpoints.Interface;
using RenriRia.DataModel;
using RenriRia.DataModel.Response.Common;
using RenriRia.Handlers;

namespace RenriRia;

public interface IRenriRiaClient : ICommonOperations
{
    ClientConfig Config { get; }
    AccountClient Account { get; }
    NotificationClient Notification { get; }
    NotificationManagerClient NotificationManager { get; }
    OrganizationClient Organization { get; }
    ObjectClient Object { get; }
    EncryptionClient Encryption { get; }
    SettingClient Setting { get; }
    VMClient VMs { get; }
    UserClient User { get; }
    FeedbackClient Feedback { get; }
    MFAClient MFA { get; }
}

internal interface IUploaderService
{
    Task UploadFolder(string folderPath, bool includeFolder, string parentFolderName,
        List<string> skipExtensions);
}
