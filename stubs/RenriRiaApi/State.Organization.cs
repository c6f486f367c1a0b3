// Stand-in of the RenriRia API server: what it keeps of organizations (their users' status,
// their groups).
using RenriRia.CommonTypes.Enums;

namespace RenriRiaApi;

public partial class Account
{
    /// <summary>
    /// The user's status in the organization; locking sets Locked.
    /// </summary>
    public UserStatus OrgStatus { get; set; } = UserStatus.Active;
    public OrgStaffRoleAttributes OrgRole => IsAdmin ? OrgStaffRoleAttributes.Admin : OrgStaffRoleAttributes.User;
    public long CreatedDate { get; set; } = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
}

public partial class Group
{
    public string CreatedBy { get; set; } = "";
    public long CreatedDate { get; set; } = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
}

public partial class State
{
    /// <summary>
    /// The organization of ClientCode, refused unless the caller is one of its admins, and unless
    /// a sent OrgSig is that organization's.
    /// </summary>
    public Organization ManagedOrg(Account caller, string? clientCode, string? orgSig = null)
    {
        var org = Org(clientCode);
        if (caller.ClientCode != org.ClientCode || !caller.IsAdmin)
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
    /// One page of items; Page counts from 1, and 0 (not sent) is the first page.
    /// </summary>
    public static List<T> Page<T>(IEnumerable<T> items, int? page, int? pageSize)
    {
        var size = pageSize is > 0 ? pageSize.Value : RenriRia.CommonTypes.Consts.PageSize;
        return items.Skip(Math.Max((page ?? 0) - 1, 0) * size).Take(size).ToList();
    }
}
