/*
 * An asynchronous contract for managing notifications from the organization side. It loads sent
 * and scheduled notifications, lists which users have or have not read one, and creates, resends,
 * schedules, modifies and deletes them. Every member takes a single args object and returns a Task
 * of its own response type, so the interface itself imposes no call order. Four creators build
 * notifications for specific events: an attachment extract, a real-time data update, a data import
 * or upload, and an organization sign-up.
 */
using RenriRia.DataModel.Args.NotificationManager;
using RenriRia.DataModel.Response.NotificationManager;

namespace RenriRia.ApiEndpoints.Interface;

public interface INotificationManagerOperations
{
    Task<LoadNotiSendByOrgResponse> LoadNotiSendByOrg(LoadNotiSendByOrgArgs args);
    Task<LoadScheduleNotificationOrgResponse> LoadScheduleNotificationOrg(LoadScheduleNotificationOrgArgs args);
    Task<ListUserReadNotificationResponse> ListUserReadNotification(ListUserReadNotificationArgs args);
    Task<ListUserUnReadNotificationResponse> ListUserUnReadNotification(ListUserUnReadNotificationArgs args);
    Task<CreateNotificationToOrgResponse> CreateNotificationToOrg(CreateNotificationToOrgArgs args);
    Task<CreateNotificationResponse> CreateNotification(CreateNotificationArgs args);
    Task<ResendNotificationToUnreadUserResponse> ResendNotificationToUnreadUser(ResendNotificationToUnreadUserArgs args);
    Task<ScheduleNotificationResponse> ScheduleNotification(ScheduleNotificationArgs args);
    Task<CreateScheduleNotificationToOrgResponse> CreateScheduleNotificationToOrg(CreateScheduleNotificationToOrgArgs args);
    Task<ModifyScheduleNotificationOrgResponse> ModifyScheduleNotificationOrg(ModifyScheduleNotificationOrgArgs args);
    Task<OrgDeleteNotificationResponse> OrgDeleteNotification(OrgDeleteNotificationArgs args);
    Task<DeleteScheduleNotificationOrgResponse> DeleteScheduleNotificationOrg(DeleteScheduleNotificationOrgArgs args);
    Task<CreateNotiAttachmentExtractResponse> CreateNotiAttachmentExtract(CreateNotiAttachmentExtractArgs args);
    Task<CreateNotiRealTimeDataUpdateResponse> CreateNotiRealTimeDataUpdate(CreateNotiRealTimeDataUpdateArgs args);
    Task<CreateNotiImportOrUploadResponse> CreateNotiImportOrUploadData(CreateNotiUploadOrCloneDataArgs args);
    Task<CreateNotiSignupOrgResponse> CreateNotiSignupOrg(CreateNotiSignupOrgArgs args);
}
