/*
 * Test user inboxes and the admin's notification manager. The admin, signed in through the
 * fixture, creates organization users and groups. NewUser returns each user's UserSig, the key the
 * admin sends to, together with a client signed in as that user, and Inbox reads the first page of
 * that user's notifications. Tests then send direct, group, scheduled and event notifications and
 * check both sides: what the user sees, reads and deletes, and the admin's counts and reader
 * lists. Emails and group names differ per test because server state is shared across the
 * collection.
 */
using System.Net;
using RenriRia;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Args.Notification;
using RenriRia.DataModel.Args.NotificationManager;
using RenriRia.DataModel.Args.Organization;
using RenriRia.DataModel.Request.NotificationManager;
using RenriRia.DataModel.Result.Notification;

namespace RenriRiaTests;

[Collection("StandIn")]
public class NotificationTests(StandInFixture fixture)
{
    private const string Password = "User#Pass2025";
    private const string ClientCode = StandInFixture.ClientCode;

    /// <summary>
    /// A user that the admin creates in the organization: its UserSig and a client signed in as it.
    /// </summary>
    private async Task<(string Sig, IRenriRiaClient Client)> NewUser(IRenriRiaClient admin, string email)
    {
        // The account is created by the admin, so NewUser can sign in with the shared Password
        // right away.
        await admin.Organization.CreateUser(new CreateOrgUserArgs { Email = email, Password = Password, Name = email, Phone = "0900000000" });
        // Filtering by email and asserting a single hit yields exactly this user's UserSig; a
        // second match would fail the test.
        var sig = Assert.Single((await admin.Organization.LoadUsers(new LoadOrgUserArgs { Email = email })).Data.List).UserSig;
        return (sig, await fixture.SignedIn(email, Password));
    }

    private static async Task<string> NewGroup(IRenriRiaClient admin, string name, params string[] userSigs)
    {
        await admin.Organization.CreateOrgGroupUser(new CreateOrgGroupUserArgs { GroupName = name, UserSigs = [.. userSigs] });
        // GroupSig is looked up by name, so group names must be unique in the organization for
        // Single to pass.
        return Assert.Single((await admin.Organization.LoadOrgGroups(new LoadOrgGroupsArgs { Name = name })).Data.List!).GroupSig!;
    }

    /// <summary>
    /// Only page 1 is read, and every check below treats it as the whole inbox.
    /// </summary>
    private static async Task<List<GetNotificationResult.NotificationResultView>> Inbox(IRenriRiaClient user) =>
        (await user.Notification.LoadNotifications(new LoadNotificationArgs { Page = 1 })).Data.List;

    [Fact]
    public async Task UserLoadsOpensMarksSeenAndDeletesANotification()
    {
        var admin = await fixture.SignedIn();
        var (sig, user) = await NewUser(admin, "noti-reader@demo.test");
        var sent = await admin.NotificationManager.CreateNotification(new CreateNotificationArgs { Message = "Welcome", ToSignatures = [sig] });

        var item = Assert.Single(await Inbox(user));
        // A new notification arrives unseen and carries, as its Signature, the NotiSig that the
        // admin got back.
        Assert.Equal((sent.Data.NotiSig, "Welcome", false), (item.Signature, item.Message, item.IsSeen));
        Assert.Equal("Welcome", (await user.Notification.GetNotification(new GetNotificationArgs { Signature = item.Signature })).Data.Message);
        // IsSeen is set by an explicit call and then read back through GetNotification.
        await user.Notification.SeenNotification(new SeenNotificationArgs { Signature = item.Signature, IsSeen = true });
        Assert.True((await user.Notification.GetNotification(new GetNotificationArgs { Signature = item.Signature })).Data.IsSeen);
        var deleted = await user.Notification.DeleteNotification(new DeleteNotificationArgs { Signature = item.Signature });
        Assert.Equal(HttpStatusCode.OK, deleted.HttpStatusCode);
        Assert.Empty(await Inbox(user));
        // Deleting from the inbox leaves the sent record in place: the admin still counts one
        // recipient.
        Assert.Equal(1, (await admin.NotificationManager.NotificationDetail(new NotificationDetailArgs { NotiSig = item.Signature, ClientCode = ClientCode })).Data.SendUserQuantity);
        // The user's token reaches the manager API but is rejected because the user is not an
        // organization admin.
        var notAdmin = await user.NotificationManager.CreateNotification(new CreateNotificationArgs { Message = "From a user", ToSignatures = [sig] });
        Assert.Equal((HttpStatusCode.BadRequest, "Not an admin of this organization"), (notAdmin.HttpStatusCode, notAdmin.Message));

        var config = (await user.Notification.LoadConfig(new LoadNotificationConfigArgs())).Data;
        Assert.False(string.IsNullOrEmpty(config.PusherConfig.Key));
        // Each user has a Pusher channel of type User, named after its UserSig.
        Assert.Contains(config.PusherChannels, c => c.Type == ChannelType.User && c.Name == sig);
    }

    [Fact]
    public async Task SeenAllMarksEveryNotificationOfTheUserRead()
    {
        var admin = await fixture.SignedIn();
        var (sig, user) = await NewUser(admin, "noti-all@demo.test");
        await admin.NotificationManager.CreateNotification(new CreateNotificationArgs { Message = "One", ToSignatures = [sig] });
        await admin.NotificationManager.CreateNotification(new CreateNotificationArgs { Message = "Two", ToSignatures = [sig] });

        // SeenAllNotification marks everything and returns the list in the same call, with
        // TotalCount covering both notifications.
        var seen = await user.Notification.SeenAllNotification(new SeenAllNotificationArgs { Page = 1 });

        Assert.Equal(2, seen.Data.TotalCount);
        Assert.All(seen.Data.List, n => Assert.True(n.IsSeen));
        Assert.All(await Inbox(user), n => Assert.True(n.IsSeen));
    }

    [Fact]
    public async Task AdminSendsToAGroupAndAUserSeesWhoReadResendsAndDeletes()
    {
        var admin = await fixture.SignedIn();
        var (readerSig, reader) = await NewUser(admin, "noti-g1@demo.test");
        var (laterSig, later) = await NewUser(admin, "noti-g2@demo.test");
        var groupSig = await NewGroup(admin, "Noti team", readerSig, laterSig);

        // The group notification is addressed by group signature, and the direct one goes to the
        // reader alone.
        var toGroup = (await admin.NotificationManager.CreateNotificationToOrg(new CreateNotificationToOrgArgs { Message = "Group news", GroupSigs = [groupSig], ClientCode = ClientCode })).Data.NotiSig;
        var toUser = (await admin.NotificationManager.CreateNotification(new CreateNotificationArgs { Message = "Just you", ToSignatures = [readerSig] })).Data.NotiSig;
        var listed = Assert.Single((await admin.NotificationManager.LoadNotiSendByOrg(new LoadNotiSendByOrgArgs { Message = "Group news", ClientCode = ClientCode })).Data.List);
        // The group has two members, so the send count is 2.
        Assert.Equal((toGroup, 2), (listed.NotiSig, listed.SendUserQuantity));
        // The inbox lists the newest first: the direct message, sent second, comes before the
        // group news.
        Assert.Equal(["Just you", "Group news"], (await Inbox(reader)).Select(n => n.Message));

        await reader.Notification.SeenNotification(new SeenNotificationArgs { Signature = toGroup, IsSeen = true });
        // Only the reader marked it seen, so one of two is read, and the lists below split the
        // members.
        Assert.Equal(1, (await admin.NotificationManager.NotificationDetail(new NotificationDetailArgs { NotiSig = toGroup, ClientCode = ClientCode })).Data.ReadUserQuantity);
        var read = await admin.NotificationManager.ListUserReadNotification(new ListUserReadNotificationArgs { NotiSig = toGroup, ClientCode = ClientCode });
        var unread = await admin.NotificationManager.ListUserUnReadNotification(new ListUserUnReadNotificationArgs { NotiSig = toGroup, ClientCode = ClientCode });
        Assert.Equal(readerSig, Assert.Single(read.Data.List).UserSig);
        Assert.Equal(laterSig, Assert.Single(unread.Data.List).UserSig);

        // The resend is a new notification that goes only to members who have not read the
        // original.
        await admin.NotificationManager.ResendNotificationToUnreadUser(new ResendNotificationToUnreadUserArgs { NotiSig = toGroup, Message = "Reminder", ClientCode = ClientCode });
        // Being the newest, the reminder is first in the later user's inbox.
        Assert.Equal("Reminder", (await Inbox(later))[0].Message);
        Assert.DoesNotContain(await Inbox(reader), n => n.Message == "Reminder");

        // Deleting both sent notifications removes them from the admin's list and from every
        // inbox.
        var deleted = await admin.NotificationManager.OrgDeleteNotification(new OrgDeleteNotificationArgs { Signatures = [toGroup, toUser], ClientCode = ClientCode });
        Assert.Equal(HttpStatusCode.OK, deleted.HttpStatusCode);
        Assert.Empty((await admin.NotificationManager.LoadNotiSendByOrg(new LoadNotiSendByOrgArgs { Message = "Group news", ClientCode = ClientCode })).Data.List);
        Assert.Empty(await Inbox(reader));
        // The reminder is its own notification, so it survives the deletion of the group
        // notification.
        Assert.Equal(["Reminder"], (await Inbox(later)).Select(n => n.Message));
    }

    [Fact]
    public async Task SchedulesAreKeptChangedDeletedAndReachTheUserWhenDue()
    {
        var admin = await fixture.SignedIn();
        var (sig, user) = await NewUser(admin, "noti-schedule@demo.test");
        var groupSig = await NewGroup(admin, "Noti schedule", sig);
        var load = new LoadScheduleNotificationOrgArgs { Message = "Maintenance", ClientCode = ClientCode };
        // Schedules use Unix milliseconds; this one is a day ahead.
        var tomorrow = DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeMilliseconds();

        // Created without a date, the schedule is then found by its message filter.
        var scheduleSig = (await admin.NotificationManager.CreateScheduleNotificationToOrg(new CreateScheduleNotificationToOrgArgs { Message = "Maintenance", GroupSigs = [groupSig], ClientCode = ClientCode })).Data.ScheduleSig;
        Assert.Equal(scheduleSig, Assert.Single((await admin.NotificationManager.LoadScheduleNotificationOrg(load)).Data.List).ScheduleSig);
        await admin.NotificationManager.ModifyScheduleNotificationOrg(new ModifyScheduleNotificationOrgArgs { ScheduleSig = scheduleSig, Message = "Maintenance at night", SentOnDate = tomorrow, ClientCode = ClientCode });
        var changed = Assert.Single((await admin.NotificationManager.LoadScheduleNotificationOrg(load)).Data.List);
        // NotiSig stays null because a pending schedule has not yet produced a notification.
        Assert.Equal(("Maintenance at night", tomorrow, null), (changed.Message, changed.SentOnDate, changed.NotiSig));
        // ScheduleSig is a list here, so several schedules can be deleted in one call.
        await admin.NotificationManager.DeleteScheduleNotificationOrg(new DeleteScheduleNotificationOrgArgs { ScheduleSig = [scheduleSig], ClientCode = ClientCode });
        Assert.Empty((await admin.NotificationManager.LoadScheduleNotificationOrg(load)).Data.List);

        // A time one second in the past makes the schedule due at once, so the user's inbox
        // already holds it without any waiting.
        var due = DateTimeOffset.UtcNow.AddSeconds(-1).ToUnixTimeMilliseconds();
        var scheduled = await admin.NotificationManager.ScheduleNotification(new ScheduleNotificationArgs { Message = "Due now", DateTime = due, ToSignatures = [sig] });
        Assert.Equal(HttpStatusCode.OK, scheduled.HttpStatusCode);
        Assert.Equal(["Due now"], (await Inbox(user)).Select(n => n.Message));
    }

    [Fact]
    public async Task EachSystemEventReachesTheUserWithItsDetails()
    {
        var admin = await fixture.SignedIn();
        var (sig, user) = await NewUser(admin, "noti-events@demo.test");
        // The real-time update below addresses users by UserId rather than UserSig, so the id is
        // fetched from the user's organization info.
        var userId = (await admin.Organization.UserInfo(new UserOrgInfoArgs { UserSig = sig, ClientCode = ClientCode })).Data.UserId;
        // Opened reads one notification in full, which is where the event-specific attachments
        // live.
        async Task<GetNotificationResult.NotificationResultView> Opened(string notiSig) =>
            (await user.Notification.GetNotification(new GetNotificationArgs { Signature = notiSig })).Data;

        var extract = await admin.NotificationManager.CreateNotiAttachmentExtract(new CreateNotiAttachmentExtractArgs
        {
            ExtractId = 7, Name = "Q3 extract", OnDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds(), Status = 1, ErrorFile = 2, ToSignatures = [sig],
        });
        var info = (await Opened(extract.Data.NotiSig)).InfoExtract;
        // ExtractId, Name and ErrorFile come back unchanged in InfoExtract.
        Assert.Equal((7, "Q3 extract", 2), (info.ExtractId, info.Name, info.ErrorFile));

        var update = await admin.NotificationManager.CreateNotiRealTimeDataUpdate(new CreateNotiRealTimeDataUpdateArgs
        {
            Message = "Patients updated", RequestRecordId = 11, UserIds = [userId], ServiceType = ETLServiceType.FHIR,
            Results = [new GetNotificationResult.OperationResult { OperationType = OperationType.Insert, Target = "Patient", Key = "p1", Success = true }],
            Summary = new() { Inserted = 5, Updated = 2 },
        });
        var change = (await Opened(update.Data.NotiSig)).InfoDataChange;
        // Results and Summary are carried into InfoDataChange as sent.
        Assert.Equal((11, ETLServiceType.FHIR, "Patient", 5), (change.RequestRecordId, change.ServiceType, change.Results[0].Target, change.Summary.Inserted));

        var import = await admin.NotificationManager.CreateNotiImportOrUploadData(new CreateNotiUploadOrCloneDataArgs { Name = "patients.csv", Type = 1, Status = 1, ToSignatures = [sig] });
        // The server writes the message itself from Name, Type 1 and Status 1.
        Assert.Equal("Import of patients.csv: success", (await Opened(import.Data.NotiSig)).Message);

        var signup = await admin.NotificationManager.CreateNotiSignupOrg(new CreateNotiSignupOrgArgs
        {
            NotiSignupOrgAttachment = new NotiSignupOrgAttachment { Domain = "acme.test", FullInfo = new OrgInfo { Name = "Acme" } }, ToSignatures = [sig],
        });
        Assert.Equal(HttpStatusCode.OK, signup.HttpStatusCode);
        // This event's message is built from the organization's name and domain, and as the newest
        // notification it comes first.
        Assert.Equal("New organization Acme (acme.test) signed up", (await Inbox(user))[0].Message);
    }
}
