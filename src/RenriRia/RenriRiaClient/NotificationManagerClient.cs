/*
 * Maps each organization-notification Args to its request, runs the token check, and awaits a new
 * NotificationManagerService built over the parent client's config. Every method checks for a
 * token, and none of them sets a DeviceId. Only CreateNotification and ScheduleNotification pass
 * ClientCode through ClientCodeOr. The other methods send whatever ClientCode the Args mapped,
 * which is why ListUserReadNotificationArgs marks ClientCode as Required. CreateNotiSignupOrg is
 * the one method that copies a field from the Args by hand after mapping.
 */
using RenriRia.ApiEndpoints.Interface;
using RenriRia.DataModel.Args.NotificationManager;
using RenriRia.DataModel.Request.NotificationManager;
using RenriRia.DataModel.Response.NotificationManager;
using RenriRia.Services;

namespace RenriRia.RenriRiaClient;

/// <summary>
/// Sending, scheduling and managing an organization's notifications, through
/// NotificationManagerService. Where the Args leave ClientCode empty, the config's is sent.
/// </summary>
public class NotificationManagerClient : BaseClient, INotificationManagerOperations
{
    /// <summary>
    /// The constructor is internal, so instances come only from inside this library, and each one
    /// is built around a parent whose Config every call reads.
    /// </summary>
    internal NotificationManagerClient(IRenriRiaClient renriRiaClient) : base(renriRiaClient)
    {
    }

    public async Task<LoadNotiSendByOrgResponse> LoadNotiSendByOrg(LoadNotiSendByOrgArgs args)
    {
        var request = ToRequest<LoadNotiSendByOrgRequest>(args);
        TokenRequiredException();
        // Once the token check passes, the request is sent as mapped, with no config value added.
        return await new NotificationManagerService(_renriRiaClient.Config).LoadNotiSendByOrg(request);
    }

    public async Task<LoadScheduleNotificationOrgResponse> LoadScheduleNotificationOrg(LoadScheduleNotificationOrgArgs args)
    {
        var request = ToRequest<LoadScheduleNotificationOrgRequest>(args);
        TokenRequiredException();
        return await new NotificationManagerService(_renriRiaClient.Config).LoadScheduleNotificationOrg(request);
    }

    public async Task<ListUserReadNotificationResponse> ListUserReadNotification(ListUserReadNotificationArgs args)
    {
        // The Args default PageSize to 10 and leave Page null, and both travel as mapped. For
        // example, a caller who wants the second page of 10 items sets only Page = 2.
        var request = ToRequest<ListUserReadNotificationRequest>(args);
        TokenRequiredException();
        return await new NotificationManagerService(_renriRiaClient.Config).ListUserReadNotification(request);
    }

    public async Task<ListUserUnReadNotificationResponse> ListUserUnReadNotification(ListUserUnReadNotificationArgs args)
    {
        var request = ToRequest<ListUserUnReadNotificationRequest>(args);
        TokenRequiredException();
        // This follows the same path as ListUserReadNotification, with the unread-list Args and
        // response.
        return await new NotificationManagerService(_renriRiaClient.Config).ListUserUnReadNotification(request);
    }

    public async Task<NotificationDetailResponse> NotificationDetail(NotificationDetailArgs args)
    {
        var request = ToRequest<NotificationDetailRequest>(args);
        TokenRequiredException();
        return await new NotificationManagerService(_renriRiaClient.Config).NotificationDetail(request);
    }

    public async Task<CreateNotificationToOrgResponse> CreateNotificationToOrg(CreateNotificationToOrgArgs args)
    {
        var request = ToRequest<CreateNotificationToOrgRequest>(args);
        TokenRequiredException();
        return await new NotificationManagerService(_renriRiaClient.Config).CreateNotificationToOrg(request);
    }

    public async Task<CreateNotificationResponse> CreateNotification(CreateNotificationArgs args)
    {
        var request = ToRequest<CreateNotificationRequest>(args);
        TokenRequiredException();
        // ClientCodeOr runs only after the token check has passed, and its result overwrites the
        // ClientCode that was mapped from the Args.
        request.ClientCode = ClientCodeOr(request.ClientCode);
        return await new NotificationManagerService(_renriRiaClient.Config).CreateNotification(request);
    }

    public async Task<ResendNotificationToUnreadUserResponse> ResendNotificationToUnreadUser(ResendNotificationToUnreadUserArgs args)
    {
        var request = ToRequest<ResendNotificationToUnreadUserRequest>(args);
        TokenRequiredException();
        return await new NotificationManagerService(_renriRiaClient.Config).ResendNotificationToUnreadUser(request);
    }

    public async Task<ScheduleNotificationResponse> ScheduleNotification(ScheduleNotificationArgs args)
    {
        var request = ToRequest<ScheduleNotificationRequest>(args);
        TokenRequiredException();
        // This is the same ClientCode step as in CreateNotification;
        // CreateScheduleNotificationToOrg, just below, has no such step.
        request.ClientCode = ClientCodeOr(request.ClientCode);
        return await new NotificationManagerService(_renriRiaClient.Config).ScheduleNotification(request);
    }

    public async Task<CreateScheduleNotificationToOrgResponse> CreateScheduleNotificationToOrg(CreateScheduleNotificationToOrgArgs args)
    {
        var request = ToRequest<CreateScheduleNotificationToOrgRequest>(args);
        TokenRequiredException();
        // There is no ClientCodeOr step here, unlike ScheduleNotification, so the request leaves
        // exactly as mapped.
        return await new NotificationManagerService(_renriRiaClient.Config).CreateScheduleNotificationToOrg(request);
    }

    public async Task<ModifyScheduleNotificationOrgResponse> ModifyScheduleNotificationOrg(ModifyScheduleNotificationOrgArgs args)
    {
        var request = ToRequest<ModifyScheduleNotificationOrgRequest>(args);
        TokenRequiredException();
        // The modify call and the two delete calls below all follow the plain map, check, send
        // shape.
        return await new NotificationManagerService(_renriRiaClient.Config).ModifyScheduleNotificationOrg(request);
    }

    public async Task<OrgDeleteNotificationResponse> OrgDeleteNotification(OrgDeleteNotificationArgs args)
    {
        var request = ToRequest<OrgDeleteNotificationRequest>(args);
        TokenRequiredException();
        return await new NotificationManagerService(_renriRiaClient.Config).OrgDeleteNotification(request);
    }

    public async Task<DeleteScheduleNotificationOrgResponse> DeleteScheduleNotificationOrg(DeleteScheduleNotificationOrgArgs args)
    {
        var request = ToRequest<DeleteScheduleNotificationOrgRequest>(args);
        TokenRequiredException();
        return await new NotificationManagerService(_renriRiaClient.Config).DeleteScheduleNotificationOrg(request);
    }

    public async Task<CreateNotiAttachmentExtractResponse> CreateNotiAttachmentExtract(CreateNotiAttachmentExtractArgs args)
    {
        var request = ToRequest<CreateNotiAttachmentExtractRequest>(args);
        TokenRequiredException();
        // CreateNotiAttachmentExtract and CreateNotiRealTimeDataUpdate also send their requests as
        // mapped, once the token check passes.
        return await new NotificationManagerService(_renriRiaClient.Config).CreateNotiAttachmentExtract(request);
    }

    public async Task<CreateNotiRealTimeDataUpdateResponse> CreateNotiRealTimeDataUpdate(CreateNotiRealTimeDataUpdateArgs args)
    {
        var request = ToRequest<CreateNotiRealTimeDataUpdateRequest>(args);
        TokenRequiredException();
        return await new NotificationManagerService(_renriRiaClient.Config).CreateNotiRealTimeDataUpdate(request);
    }

    public async Task<CreateNotiImportOrUploadResponse> CreateNotiImportOrUploadData(CreateNotiUploadOrCloneDataArgs args)
    {
        // The Args type CreateNotiUploadOrCloneDataArgs maps into CreateNotiImportOrUploadRequest;
        // the method takes its name from the request and response, not from the Args.
        var request = ToRequest<CreateNotiImportOrUploadRequest>(args);
        TokenRequiredException();
        return await new NotificationManagerService(_renriRiaClient.Config).CreateNotiImportOrUploadData(request);
    }

    public async Task<CreateNotiSignupOrgResponse> CreateNotiSignupOrg(CreateNotiSignupOrgArgs args)
    {
        var request = ToRequest<CreateNotiSignupOrgRequest>(args);
        // The token check runs after mapping. The manual copy below then overwrites whatever
        // ToRequest had put in SignupOrgAttachment.
        TokenRequiredException();
        // The Args name the attachment NotiSignupOrgAttachment, the Request SignupOrgAttachment.
        request.SignupOrgAttachment = args.NotiSignupOrgAttachment;
        return await new NotificationManagerService(_renriRiaClient.Config).CreateNotiSignupOrg(request);
    }
}
