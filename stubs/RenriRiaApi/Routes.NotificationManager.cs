// Stand-in of the RenriRia API server: sending, scheduling and managing an organization's
// notifications, and the system-event notifications.
using RenriRia.CommonTypes;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Errors;
using RenriRia.DataModel.Models.UserModels;
using RenriRia.DataModel.Request.NotificationManager;
using RenriRia.DataModel.Result.Account;
using RenriRia.DataModel.Result.Notification;
using RenriRia.DataModel.Result.NotificationManager;

namespace RenriRiaApi;

public partial class StandIn
{
    private void MapRoutesNotificationManager()
    {
        Map<LoadNotiSendByOrgRequest>("POST", "NotificationManager/LoadNotiSendByOrg", (request, caller) =>
        {
            State.DeliverDue();
            var clientCode = State.ManagedOrg(caller.Account, request.ClientCode).ClientCode;
            var sent = State.Notifications.Where(n => n.ClientCode == clientCode && State.Matches(n.Message, request.Message)).Reverse().ToList();
            return Ok(new LoadNotiSendByOrgResult.ListNotificationSendByOrgResult
            {
                List = State.Page(sent, request.Page, request.PageSize).Select(n => DetailView(n, new NotificationDetailResult.NotificationDetailView())).ToList(),
                TotalCount = sent.Count,
                PageSize = request.PageSize ?? Consts.PageSize,
            });
        });

        Map<NotificationDetailRequest>("POST", "NotificationManager/NotificationDetail", (request, caller) =>
            Ok(DetailView(State.Notification(request.NotiSig, State.ManagedOrg(caller.Account, request.ClientCode).ClientCode), new NotificationDetailResult.NotificationDetailView())));

        Map<ListUserReadNotificationRequest>("POST", "UserManager/ListUserReadNotification", (request, caller) =>
            Ok(Readers(new ListUserReadNotificationResult.NotificationDetailWithUserView(), true, caller, request.NotiSig, request.ClientCode, request.Page, request.PageSize)));

        Map<ListUserUnReadNotificationRequest>("POST", "UserManager/ListUserUnReadNotification", (request, caller) =>
            Ok(Readers(new ListUserUnReadNotificationResult.NotificationDetailWithUserView(), false, caller, request.NotiSig, request.ClientCode, request.Page, request.PageSize)));

        MapTyped<CreateNotificationToOrgRequest>("POST", "NotificationManager/CreateNotificationToOrg", m => new CreateNotificationToOrgError { GroupSigs = m }, (request, caller) =>
        {
            var clientCode = State.ManagedOrg(caller.Account, request.ClientCode).ClientCode;
            var sent = State.Send(clientCode, caller.Account, request.Message, request.Language, State.Recipients(clientCode, null, request.GroupSigs));
            return Ok(new CreateNotificationToOrgResult { NotiSig = sent.NotiSig });
        });

        MapTyped<CreateNotificationRequest>("POST", "NotificationManager/CreateNotification", m => new CreateNotificationError { ToSignatures = m }, (request, caller) =>
        {
            var clientCode = State.ManagedOrg(caller.Account, request.ClientCode).ClientCode;
            var sent = State.Send(clientCode, caller.Account, request.Message, request.Language, State.Recipients(clientCode, request.ToSignatures, null, request.ToAll));
            return Ok(new CreateNotificationResult { NotiSig = sent.NotiSig });
        });

        // A new notification, with the given message or the first one's, to those who have not read it.
        MapTyped<ResendNotificationToUnreadUserRequest>("POST", "NotificationManager/ResendNotificationToUnreadUser", m => new ResendNotificationToUnreadUserError { NotiSig = m }, (request, caller) =>
        {
            var notification = State.Notification(request.NotiSig, State.ManagedOrg(caller.Account, request.ClientCode).ClientCode);
            var unread = notification.Deliveries.Where(d => !d.IsSeen).Select(d => d.User).ToList();
            if (unread.Count == 0)
            {
                throw new Refused("Every recipient has read it");
            }
            var sent = State.Send(notification.ClientCode, caller.Account, request.Message ?? notification.Message, notification.Language, unread);
            return Ok(new ResendNotificationToUnreadUserResult { NotiSig = sent.NotiSig });
        });

        MapTyped<OrgDeleteNotificationRequest>("DELETE", "NotificationManager/OrgDeleteNotification", m => new OrgDeleteNotificationError { Signatures = m }, (request, caller) =>
        {
            var clientCode = State.ManagedOrg(caller.Account, request.ClientCode).ClientCode;
            foreach (var notification in request.Signatures.Select(s => State.Notification(s, clientCode)).ToList())
            {
                State.Notifications.Remove(notification);
            }
            return Ok(new OrgDeleteNotificationResult());
        });

        MapRoutesNotificationSchedules();
        MapRoutesNotificationEvents();
    }

    private void MapRoutesNotificationSchedules()
    {
        Map<LoadScheduleNotificationOrgRequest>("POST", "NotificationManager/LoadScheduleNotificationOrg", (request, caller) =>
        {
            State.DeliverDue();
            var clientCode = State.ManagedOrg(caller.Account, request.ClientCode).ClientCode;
            var schedules = State.Schedules.Where(s => s.ClientCode == clientCode && State.Matches(s.Message, request.Message)).ToList();
            return Ok(new LoadScheduleNotificationOrgResult.ScheduleNotificationResponseViewResult
            {
                List = State.Page(schedules, request.Page, request.PageSize).Select(s => new LoadScheduleNotificationOrgResult.ScheduleNotificationView
                {
                    ScheduleSig = s.ScheduleSig, Message = s.Message, Language = s.Language, SentOnDate = s.SentOnDate, NotiSig = s.NotiSig,
                }).ToList(),
                TotalCount = schedules.Count,
                PageSize = request.PageSize ?? Consts.PageSize,
            });
        });

        MapTyped<ScheduleNotificationRequest>("POST", "NotificationManager/ScheduleNotification", m => new ScheduleNotificationError { ToSignatures = m }, (request, caller) =>
        {
            var clientCode = State.ManagedOrg(caller.Account, request.ClientCode).ClientCode;
            var schedule = NewSchedule(clientCode, caller, request.Message, request.Language, State.Recipients(clientCode, request.ToSignatures, null, request.ToAll));
            schedule.SentOnDate = request.DateTime;
            return Ok(new ScheduleNotificationResult { ScheduleSig = schedule.ScheduleSig });
        });

        // The request has no time: the schedule waits until ModifyScheduleNotificationOrg sets one.
        MapTyped<CreateScheduleNotificationToOrgRequest>("POST", "NotificationManager/CreateScheduleNotificationToOrg", m => new CreateScheduleNotificationToOrgError { GroupSigs = m }, (request, caller) =>
        {
            var clientCode = State.ManagedOrg(caller.Account, request.ClientCode).ClientCode;
            var schedule = NewSchedule(clientCode, caller, request.Message, request.Language, State.Recipients(clientCode, null, request.GroupSigs));
            return Ok(new CreateScheduleNotificationToOrgResult { ScheduleSig = schedule.ScheduleSig });
        });

        MapTyped<ModifyScheduleNotificationOrgRequest>("PUT", "NotificationManager/ModifyScheduleNotificationOrg", m => new ModifyScheduleNotificationError { ScheduleSig = m }, (request, caller) =>
        {
            var schedule = State.Schedule(request.ScheduleSig, State.ManagedOrg(caller.Account, request.ClientCode).ClientCode);
            schedule.Message = request.Message ?? schedule.Message;
            schedule.SentOnDate = request.SentOnDate ?? schedule.SentOnDate;
            return Ok(new ModifyScheduleNotificationOrgResult());
        });

        MapTyped<DeleteScheduleNotificationOrgRequest>("DELETE", "NotificationManager/DeleteScheduleNotificationOrg", m => new DeleteScheduleNotificationOrgError { ScheduleSig = m }, (request, caller) =>
        {
            var clientCode = State.ManagedOrg(caller.Account, request.ClientCode).ClientCode;
            foreach (var schedule in request.ScheduleSig.Select(s => State.Schedule(s, clientCode)).ToList())
            {
                State.Schedules.Remove(schedule);
            }
            return Ok(new DeleteScheduleNotificationOrgResult());
        });
    }

    /// <summary>
    /// System events: each goes to the caller's organization's users it names, or all of them,
    /// with the event's details.
    /// </summary>
    private void MapRoutesNotificationEvents()
    {
        MapTyped<CreateNotiAttachmentExtractRequest>("POST", "NotificationManager/CreateNotiAttachmentExtract", _ => new CreateNotiAttachmentExtractError(), (request, caller) =>
        {
            var clientCode = caller.Account.ClientCode;
            var sent = State.Send(clientCode, caller.Account, $"Extract {request.Name}: status {request.Status}, {request.ErrorFile} file(s) with errors",
                request.Language, State.Recipients(clientCode, request.ToSignatures, null, request.ToAll));
            sent.InfoExtract = new GetNotificationResult.InfoExtract
            {
                ExtractId = request.ExtractId, Name = request.Name, OnDate = (int)request.OnDate, Status = request.Status, ErrorFile = request.ErrorFile,
            };
            return Ok(new CreateNotiAttachmentExtractResult { NotiSig = sent.NotiSig });
        });

        MapTyped<CreateNotiRealTimeDataUpdateRequest>("POST", "NotificationManager/CreateNotiRealTimeDataUpdate", _ => new CreateNotiRealTimeDataUpdateError(), (request, caller) =>
        {
            var clientCode = caller.Account.ClientCode;
            var userSigs = (request.UserIds ?? []).Select(id => (State.Accounts.FirstOrDefault(a => a.Id == id) ?? throw new Refused("Unknown user")).UserSig);
            var sent = State.Send(clientCode, caller.Account, request.Message, request.Language, State.Recipients(clientCode, userSigs, null, request.ToAll));
            sent.InfoDataChange = new GetNotificationResult.InfoDataChange
            {
                RequestRecordId = request.RequestRecordId, ServiceType = request.ServiceType, Results = request.Results, OnDate = request.OnDate,
                Summary = request.Summary == null ? null! : new GetNotificationResult.ChangeSummary { Inserted = request.Summary.Inserted, Updated = request.Summary.Updated, Deleted = request.Summary.Deleted },
            };
            return Ok(new CreateNotiRealTimeDataUpdateResult { NotiSig = sent.NotiSig });
        });

        MapTyped<CreateNotiImportOrUploadRequest>("POST", "NotificationManager/CreateNotiImportOrUploadData", _ => new CreateNotiImportOrUploadError(), (request, caller) =>
        {
            var clientCode = caller.Account.ClientCode;
            var groupName = State.Groups.FirstOrDefault(g => g.Id == request.GroupId)?.Name;
            var message = $"{(request.Type == 1 ? "Import" : "Upload")} of {request.Name}{(groupName == null ? "" : " to " + groupName)}: {(request.Status == 1 ? "success" : "failed")}";
            var sent = State.Send(clientCode, caller.Account, message, request.Language, State.Recipients(clientCode, request.ToSignatures, null, request.ToAll));
            return Ok(new CreateNotiImportOrUploadResult { NotiSig = sent.NotiSig });
        });

        // Its Response's Data is a profile (GetProfileResult), which this call has none of to give.
        MapTyped<CreateNotiSignupOrgRequest>("POST", "NotificationManager/CreateNotiSignupOrg", _ => new CreateNotiSignupOrgError(), (request, caller) =>
        {
            var clientCode = caller.Account.ClientCode;
            var signup = request.SignupOrgAttachment ?? throw new Refused("SignupOrgAttachment is required");
            State.Send(clientCode, caller.Account, $"New organization {signup.FullInfo?.Name} ({signup.Domain}) signed up",
                request.Language, State.Recipients(clientCode, request.ToSignatures, null, request.ToAll));
            return Ok(new GetProfileResult());
        });
    }

    /// <summary>
    /// A route whose refusals carry its Response's typed error, made from the refusal's message.
    /// </summary>
    private void MapTyped<TRequest>(string verb, string path, Func<string, object> error, Func<TRequest, Caller, Reply> handler) where TRequest : class
    {
        Map<TRequest>(verb, path, (request, caller) =>
        {
            try
            {
                return handler(request, caller);
            }
            catch (Refused refused) when (refused.Error == null)
            {
                throw new Refused(refused.Message, error(refused.Message));
            }
        });
    }

    private ScheduledNotification NewSchedule(string clientCode, Caller caller, string message, Language? language, List<Account> recipients)
    {
        var schedule = new ScheduledNotification { ScheduleSig = State.NewSig(), ClientCode = clientCode, Sender = caller.Account, Message = message, Language = language, Recipients = recipients };
        State.Schedules.Add(schedule);
        return schedule;
    }

    private static T DetailView<T>(SentNotification notification, T view) where T : NotificationDetailResult.NotificationDetailView
    {
        view.NotiSig = notification.NotiSig;
        view.Message = notification.Message;
        view.SenderName = notification.Sender.Name;
        view.Language = notification.Language;
        view.SendUserQuantity = notification.Deliveries.Count;
        view.ReadUserQuantity = notification.Deliveries.Count(d => d.IsSeen);
        view.OnDate = notification.OnDate;
        return view;
    }

    /// <summary>
    /// The notification's detail with one page of its recipients who have read it (or not).
    /// </summary>
    private ListUserReadNotificationResult.NotificationDetailWithUserView Readers(ListUserReadNotificationResult.NotificationDetailWithUserView view, bool read, Caller caller, string notiSig, string clientCode, int? page, int? pageSize)
    {
        var notification = State.Notification(notiSig, State.ManagedOrg(caller.Account, clientCode).ClientCode);
        var users = notification.Deliveries.Where(d => d.IsSeen == read).Select(d => d.User).ToList();
        DetailView(notification, view);
        view.List = State.Page(users, page, pageSize).Select(u => new UserGroupMemberInfo { UserSig = u.UserSig, UserLogin = u.Email, Name = u.Name, Phone = u.Phone!, Email = u.Email }).ToList();
        view.TotalCount = users.Count;
        view.PageSize = pageSize ?? Consts.PageSize;
        return view;
    }
}
