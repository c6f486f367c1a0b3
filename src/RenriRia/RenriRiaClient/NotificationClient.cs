/*
 * Maps each notification Args to its request, requires a token, and then awaits a new
 * NotificationService built over the parent client's config. All six methods have this shape and
 * fill in no DeviceId or ClientCode. The trailing ! on each result only quiets the compiler's
 * nullable analysis and adds no runtime test, so whatever the service returns reaches the caller
 * as it is.
 */
using RenriRia.ApiEndpoints.Interface;
using RenriRia.DataModel.Args.Notification;
using RenriRia.DataModel.Request.Notification;
using RenriRia.DataModel.Response.Notification;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// The signed-in user's notifications, through NotificationService.
/// </summary>
public class NotificationClient : BaseClient, INotificationOperations
{
    /// <summary>
    /// The constructor is internal, so only this library creates the client; each call reads the
    /// given parent's Config.
    /// </summary>
    internal NotificationClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    public async Task<LoadNotificationResponse> LoadNotifications(LoadNotificationArgs args)
    {
        var request = ToRequest<LoadNotificationRequest>(args);
        TokenRequiredException();
        return (await new NotificationService(_renriRiaClient.Config).LoadNotifications(request))!;
    }

    public async Task<GetNotificationResponse> GetNotification(GetNotificationArgs args)
    {
        var request = ToRequest<GetNotificationRequest>(args);
        TokenRequiredException();
        return (await new NotificationService(_renriRiaClient.Config).GetNotification(request))!;
    }

    public async Task<SeenNotificationResponse> SeenNotification(SeenNotificationArgs args)
    {
        var request = ToRequest<SeenNotificationRequest>(args);
        TokenRequiredException();
        return (await new NotificationService(_renriRiaClient.Config).SeenNotification(request))!;
    }

    public async Task<SeenAllNotificationResponse> SeenAllNotification(SeenAllNotificationArgs args)
    {
        var request = ToRequest<SeenAllNotificationRequest>(args);
        TokenRequiredException();
        return (await new NotificationService(_renriRiaClient.Config).SeenAllNotification(request))!;
    }

    public async Task<DeleteNotificationResponse> DeleteNotification(DeleteNotificationArgs args)
    {
        var request = ToRequest<DeleteNotificationRequest>(args);
        TokenRequiredException();
        return (await new NotificationService(_renriRiaClient.Config).DeleteNotification(request))!;
    }

    /// <summary>
    /// LoadConfig has the same token check. No ClientCode is added, unlike the create and schedule
    /// calls of NotificationManagerClient.
    /// </summary>
    public async Task<LoadNotificationConfigResponse> LoadConfig(LoadNotificationConfigArgs args)
    {
        var request = ToRequest<LoadNotificationConfigRequest>(args);
        TokenRequiredException();
        return (await new NotificationService(_renriRiaClient.Config).LoadConfig(request))!;
    }
}
