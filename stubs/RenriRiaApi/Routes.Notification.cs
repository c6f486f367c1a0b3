// Stand-in of the RenriRia API server: the signed-in user's notifications.
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Request.Notification;
using RenriRia.DataModel.Result.Notification;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesNotification()
    {
        Map<LoadNotificationRequest>("POST", "Noti/LoadNotifications", (request, caller) =>
            Ok(UserNotifications(new LoadNotificationResult.NotificationResult(), caller, request.Page, request.PageSize)));

        Map<GetNotificationRequest>("POST", "Noti/GetNotification", (request, caller) =>
        {
            var (notification, delivery) = Received(request.Signature, caller);
            return Ok(UserView(notification, delivery));
        });

        Map<SeenNotificationRequest>("PUT", "Noti/SeenNotification", (request, caller) =>
        {
            Received(request.Signature, caller).Delivery.IsSeen = request.IsSeen;
            return Ok(new SeenNotificationResult { Signature = request.Signature, IsSeen = request.IsSeen });
        });

        Map<SeenAllNotificationRequest>("PUT", "Noti/SeenAllNotification", (request, caller) =>
        {
            foreach (var delivery in State.Notifications.SelectMany(n => n.Deliveries).Where(d => d.IsFor(caller.Account)))
            {
                delivery.IsSeen = true;
            }
            return Ok(UserNotifications(new SeenAllNotificationResult(), caller, request.Page, request.PageSize));
        });

        Map<DeleteNotificationRequest>("DELETE", "Noti/DeleteNotification", (request, caller) =>
        {
            Received(request.Signature, caller).Delivery.Deleted = true;
            return Ok(new DeleteNotificationResult());
        });

        // The push settings held, with the channels the caller listens on: its own, its groups'
        // and its organization's.
        Map<LoadNotificationConfigRequest>("POST", "Noti/Config", (request, caller) =>
        {
            var account = caller.Account;
            var channels = new[] { (ChannelType.User, account.UserSig) }
                .Concat(State.Groups.Where(g => g.Members.Contains(account)).Select(g => (ChannelType.Group, g.GroupSig)))
                .Append((ChannelType.Org, account.ClientCode))
                .Select(c => new NotificationChannel
                {
                    Type = c.Item1,
                    Name = c.Item2,
                    Events = [new NotificationChannel.Event { Type = LiveChannelEvent.Notification, Name = nameof(LiveChannelEvent.Notification) }],
                });
            return Ok(new LoadNotificationConfigResult { PusherConfig = State.PusherConfig, PusherChannels = channels.ToList() });
        });
    }

    /// <summary>
    /// The notification of this signature in the caller's list, and the caller's delivery of it.
    /// </summary>
    private (SentNotification Notification, Delivery Delivery) Received(string? signature, Caller caller)
    {
        var notification = State.Notifications.FirstOrDefault(n => n.NotiSig == signature);
        var delivery = notification?.Deliveries.FirstOrDefault(d => d.IsFor(caller.Account));
        return delivery != null ? (notification!, delivery) : throw new Refused("Unknown notification");
    }

    /// <summary>
    /// Fills one page of the caller's notifications, newest first, once the due schedules went out.
    /// </summary>
    private LoadNotificationResult.NotificationResult UserNotifications(LoadNotificationResult.NotificationResult result, Caller caller, int page, int? pageSize)
    {
        State.DeliverDue();
        var received = State.Notifications.AsEnumerable().Reverse()
            .SelectMany(n => n.Deliveries.Where(d => d.IsFor(caller.Account)).Select(d => UserView(n, d))).ToList();
        result.List = State.Page(received, page, pageSize);
        result.TotalCount = received.Count;
        result.PageSize = pageSize ?? Consts.PageSize;
        return result;
    }

    private static GetNotificationResult.NotificationResultView UserView(SentNotification notification, Delivery delivery) => new()
    {
        NotiId = notification.Id,
        Signature = notification.NotiSig,
        Message = notification.Message,
        SenderId = notification.Sender.Id,
        IsSeen = delivery.IsSeen,
        CreatedDate = notification.OnDate,
        InfoExtract = notification.InfoExtract!,
        InfoDataChange = notification.InfoDataChange!,
        Language = notification.Language,
    };
}
