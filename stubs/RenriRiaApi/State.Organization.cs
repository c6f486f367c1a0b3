// Stand-in of the RenriRia API server: what it keeps of organizations (their users' status and
// permissions, groups, templates, notifications to users, attributes and mail settings).
using Newtonsoft.Json;
using RenriRia.CommonTypes.Enums;
using RenriRia.DataModel.Models.OrgModels;

namespace RenriRiaApi;

public partial class Account
{
    /// <summary>
    /// The user's status in the organization; locking sets Locked.
    /// </summary>
    public UserStatus OrgStatus { get; set; } = UserStatus.Active;
    public OrgStaffRoleAttributes OrgRole => IsAdmin ? OrgStaffRoleAttributes.Admin : OrgStaffRoleAttributes.User;
    public long JoinedDate { get; set; } = State.Now();
    /// <summary>
    /// The template granted to the user, and the function groups granted one by one.
    /// </summary>
    public TemplateGrant? StaffTemplate { get; set; }
    public List<UserGroupFunctionView> StaffPermissions { get; set; } = new();
}

public partial class Group
{
    public string CreatedBy { get; set; } = "";
    public long CreatedDate { get; set; } = State.Now();
    public TemplateGrant? StaffTemplate { get; set; }
}

public partial class Organization
{
    public List<string>? FileExtensionsUpload { get; set; }
    public bool? EnableCaptcha { get; set; } = false;
    public List<PermissionTemplate> Templates { get; } = new();
    public List<MailSetting> MailSettings { get; } = new();
}

/// <summary>
/// A staff permission template: named function groups, valid for a period.
/// </summary>
public class PermissionTemplate
{
    public int Id { get; set; }
    public string Signature { get; set; } = "";
    public string Name { get; set; } = "";
    public long OnDate { get; set; }
    public int CreatedById { get; set; }
    public long? FromDate { get; set; }
    public long? ToDate { get; set; }
    public List<UserGroupFunctionView> Functions { get; set; } = new();
}

/// <summary>
/// A template given to a user or a group for a period.
/// </summary>
public class TemplateGrant
{
    public PermissionTemplate Template { get; set; } = null!;
    public long? FromDate { get; set; }
    public long? ToDate { get; set; }
}

/// <summary>
/// A mail provider's settings; one of an organization's settings is active.
/// </summary>
public class MailSetting
{
    public int Id { get; set; }
    public EmailSettingView View { get; set; } = null!;
}

public partial class State
{
    public static long Now() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();

    /// <summary>
    /// The same-named, non-null fields of one object in a new T.
    /// </summary>
    public static T Copy<T>(object from) =>
        JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(from, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }))!;

    /// <summary>
    /// The organization of ClientCode, refused unless the caller is one of its users.
    /// </summary>
    public Organization MemberOrg(Account caller, string? clientCode)
    {
        var org = Org(clientCode);
        return caller.ClientCode == org.ClientCode ? org : throw new Refused("Not a user of this organization");
    }

    /// <summary>
    /// The organization of ClientCode, refused unless the caller is one of its admins, and unless
    /// a sent OrgSig is that organization's.
    /// </summary>
    public Organization ManagedOrg(Account caller, string? clientCode, string? orgSig = null)
    {
        var org = MemberOrg(caller, clientCode);
        if (!caller.IsAdmin)
        {
            throw new Refused("Not an admin of this organization");
        }
        if (!string.IsNullOrEmpty(orgSig) && orgSig != org.OrgSig)
        {
            throw new Refused("Unknown OrgSig");
        }
        return org;
    }

    /// <summary>
    /// A user of the organization.
    /// </summary>
    public Account OrgUser(Organization org, string? userSig)
    {
        var user = User(userSig);
        return user.ClientCode == org.ClientCode ? user : throw new Refused("Unknown user");
    }

    /// <summary>
    /// A group of the organization, by its id.
    /// </summary>
    public Group OrgGroup(Organization org, int groupId) =>
        Groups.FirstOrDefault(g => g.Id == groupId && g.ClientCode == org.ClientCode) ?? throw new Refused("Unknown group");

    /// <summary>
    /// A group of the organization, by its signature.
    /// </summary>
    public Group OrgGroup(Organization org, string? groupSig)
    {
        var group = Group(groupSig);
        return group.ClientCode == org.ClientCode ? group : throw new Refused("Unknown group");
    }

    /// <summary>
    /// The notifications an admin sent to users through the organization's own routes.
    /// </summary>
    public List<SentNotification> StaffNotifications(Organization org) =>
        Notifications.Where(n => n.ByOrgManager && n.ClientCode == org.ClientCode).ToList();

    public static PermissionTemplate OrgTemplate(Organization org, string? signature) =>
        org.Templates.FirstOrDefault(t => t.Signature == signature) ?? throw new Refused("Unknown template");

    /// <summary>
    /// True when no filter is sent or the text holds it, ignoring case.
    /// </summary>
    public static bool Matches(string? text, string? filter) =>
        string.IsNullOrEmpty(filter) || (text ?? "").Contains(filter, StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// One page of items; Page counts from 1, and 0 (not sent) is the first page.
    /// </summary>
    public static List<T> Page<T>(IEnumerable<T> items, int? page, int? pageSize)
    {
        var size = pageSize is > 0 ? pageSize.Value : RenriRia.CommonTypes.Consts.PageSize;
        return items.Skip(Math.Max((page ?? 0) - 1, 0) * size).Take(size).ToList();
    }
}
