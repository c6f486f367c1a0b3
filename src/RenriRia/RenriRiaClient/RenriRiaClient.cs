using RenriRia.ApiEndpoints.Interface;
using RenriRia.DataModel.Args;
using RenriRia.DataModel.Request.Common;
using RenriRia.DataModel.Response.Common;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// The root client: one config, and each area client created once with it. Configure it with the
/// With* extensions and Build().
/// </summary>
public class RenriRiaClient : IRenriRiaClient
{
    public ClientConfig Config { get; } = new ClientConfig();
    public AccountClient Account { get; }
    public NotificationClient Notification { get; }
    public NotificationManagerClient NotificationManager { get; }
    public OrganizationClient Organization { get; }
    public ObjectClient Object { get; }
    public EncryptionClient Encryption { get; }
    public SettingClient Setting { get; }
    public VMClient VMs { get; }
    public UserClient User { get; }
    public FeedbackClient Feedback { get; }
    public MFAClient MFA { get; }

    public RenriRiaClient()
    {
        Account = new AccountClient(this);
        Notification = new NotificationClient(this);
        NotificationManager = new NotificationManagerClient(this);
        Organization = new OrganizationClient(this);
        Object = new ObjectClient(this);
        Encryption = new EncryptionClient(this);
        Setting = new SettingClient(this);
        VMs = new VMClient(this);
        User = new UserClient(this);
        Feedback = new FeedbackClient(this);
        MFA = new MFAClient(this);
    }

    /// <summary>
    /// The API has no metadata route, so there is nothing to send.
    /// </summary>
    public void MetaData(MetaDataArgs args)
    {
        throw new NotSupportedException("The API has no metadata call.");
    }

    /// <summary>
    /// The server's version for the config's ClientCode.
    /// </summary>
    public async Task<GetVersionResponse> GetVersion(GetVersionArgs args)
    {
        var request = BaseClient.ToRequest<GetVersionRequest>(args);
        request.ClientCode = Config.ClientCode;
        return await new CommonService(Config).GetVersion(request);
    }
}
