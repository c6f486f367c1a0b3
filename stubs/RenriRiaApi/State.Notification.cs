// Stand-in of the RenriRia API server: notifications sent, scheduled, and read or unread per user.
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Result.Notification;

namespace RenriRiaApi;

/// <summary>
/// A notification as its sender sent it, with one delivery per recipient.
/// </summary>
public class SentNotification
{
    public int Id { get; set; }
    public string NotiSig { get; set; } = "";
    public string ClientCode { get; set; } = "";
    public Account Sender { get; set; } = null!;
    public string Message { get; set; } = "";
    public Language? Language { get; set; }
    public long OnDate { get; set; }
    public GetNotificationResult.InfoExtract? InfoExtract { get; set; }
    public GetNotificationResult.InfoDataChange? InfoDataChange { get; set; }
    public List<Delivery> Deliveries { get; } = new();
    /// <summary>
    /// Sent through the organization's own routes (OrgManager), which list and remove it.
    /// </summary>
    public bool ByOrgManager { get; set; }
}

/// <summary>
/// A notification in one recipient's list; a delete hides it from that user alone.
/// </summary>
public class Delivery
{
    public Account User { get; set; } = null!;
    public bool IsSeen { get; set; }
    public bool Deleted { get; set; }

    /// <summary>
    /// True while the notification is in this user's list.
    /// </summary>
    public bool IsFor(Account user) => !Deleted && User.UserSig == user.UserSig;
}

/// <summary>
/// A notification that goes out to its recipients once SentOnDate (Unix milliseconds) has passed;
/// the recipients are fixed when it is made.
/// </summary>
public class ScheduledNotification
{
    public string ScheduleSig { get; set; } = "";
    public string ClientCode { get; set; } = "";
    public Account Sender { get; set; } = null!;
    public string Message { get; set; } = "";
    public Language? Language { get; set; }
    public long? SentOnDate { get; set; }
    public List<Account> Recipients { get; set; } = new();
    public string? NotiSig { get; set; }
}

public partial class State
{
    public List<SentNotification> Notifications { get; } = new();
    public List<ScheduledNotification> Schedules { get; } = new();

    /// <summary>
    /// The push settings that LoadConfig answers; the key is made when the stand-in starts.
    /// </summary>
    public NotificationPusherConfig PusherConfig { get; } = new() { Key = NewSig(), Encrypted = true, Cluster = "stand-in" };

    /// <summary>
    /// The organization's users named by signature, the members of the groups named, or all of its
    /// users; each once.
    /// </summary>
    public List<Account> Recipients(string clientCode, IEnumerable<string>? userSigs, IEnumerable<string>? groupSigs = null, bool? toAll = false)
    {
        if (toAll == true)
        {
            return Accounts.Where(a => a.ClientCode == clientCode && a.Verified).ToList();
        }
        var users = (userSigs ?? []).Select(User).Concat((groupSigs ?? []).SelectMany(s => Group(s).Members)).Distinct().ToList();
        return users.Count > 0 ? users : throw new Refused("No recipients");
    }

    public SentNotification Send(string clientCode, Account sender, string message, Language? language, List<Account> recipients)
    {
        var notification = new SentNotification { Id = NextId(), NotiSig = NewSig(), ClientCode = clientCode, Sender = sender, Message = message, Language = language, OnDate = Now() };
        notification.Deliveries.AddRange(recipients.Select(u => new Delivery { User = u }));
        Notifications.Add(notification);
        return notification;
    }

    /// <summary>
    /// Sends the scheduled notifications whose time has passed.
    /// </summary>
    public void DeliverDue()
    {
        foreach (var schedule in Schedules.Where(s => s.NotiSig == null && s.SentOnDate <= Now()))
        {
            schedule.NotiSig = Send(schedule.ClientCode, schedule.Sender, schedule.Message, schedule.Language, schedule.Recipients).NotiSig;
        }
    }

    public SentNotification Notification(string? notiSig, string clientCode) =>
        Notifications.FirstOrDefault(n => n.NotiSig == notiSig && n.ClientCode == clientCode) ?? throw new Refused("Unknown notification");

    public ScheduledNotification Schedule(string? scheduleSig, string clientCode) =>
        Schedules.FirstOrDefault(s => s.ScheduleSig == scheduleSig && s.ClientCode == clientCode) ?? throw new Refused("Unknown schedule");
}
