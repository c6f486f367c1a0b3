/*
 * An asynchronous contract for notifications: loading a list, marking all as seen, fetching one
 * and deleting one.
 */
using RenriRia.DataModel.Args.Notification;
using RenriRia.DataModel.Response.Notification;

namespace RenriRia.ApiEndpoints.Interface;

public interface INotificationOperations
{
    Task<LoadNotificationResponse> LoadNotifications(LoadNotificationArgs args);
    Task<SeenAllNotificationResponse> SeenAllNotification(SeenAllNotificationArgs args);
    Task<GetNotificationResponse> GetNotification(GetNotificationArgs args);
    Task<DeleteNotificationResponse> DeleteNotification(DeleteNotificationArgs args);
}
