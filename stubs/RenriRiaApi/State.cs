// Stand-in of the RenriRia API server: what it keeps in memory. Each area adds its own part
// (State.*.cs); nothing is stored on disk but uploaded objects.
using Newtonsoft.Json.Linq;
using RenriRia.CommonTypes.Enums;

namespace RenriRiaApi;

/// <summary>
/// A user account; an account belongs to the organization of its ClientCode.
/// </summary>
public partial class Account
{
    public int Id { get; set; }
    public string UserSig { get; set; } = "";
    public string Email { get; set; } = "";
    public string Password { get; set; } = "";
    public string Name { get; set; } = "";
    public string? FirstName { get; set; }
    public string? LastName { get; set; }
    public string? Phone { get; set; }
    public string ClientCode { get; set; } = "";
    /// <summary>
    /// False while a sign-up waits for its mailed code.
    /// </summary>
    public bool Verified { get; set; }
    public bool IsAdmin { get; set; }
}

public partial class Organization
{
    public int OrgId { get; set; }
    public string OrgSig { get; set; } = "";
    public string ClientCode { get; set; } = "";
    public string Name { get; set; } = "";
    public Language Language { get; set; }
}

/// <summary>
/// A group of an organization's users.
/// </summary>
public partial class Group
{
    public int Id { get; set; }
    public string GroupSig { get; set; } = "";
    public string ClientCode { get; set; } = "";
    public string Name { get; set; } = "";
    public List<Account> Members { get; } = new();
}

/// <summary>
/// A signed-in device: its access and refresh tokens. The access token expires an hour after it
/// is given; the refresh token then still renews it.
/// </summary>
public class Session
{
    public Account Account { get; set; } = null!;
    public string AccessToken { get; set; } = "";
    public string RefreshToken { get; set; } = "";
    public string? DeviceId { get; set; }
    public long ExpiresAt { get; set; } = State.Now() + 3600 * 1000;
}

/// <summary>
/// A mail the real server would send; the stand-in prints it and keeps it here.
/// </summary>
public record Mail(string To, string Subject, string Code);

public partial class State
{
    private int _nextId;

    public JObject Seed { get; }
    public List<Account> Accounts { get; } = new();
    public List<Organization> Organizations { get; } = new();
    public List<Group> Groups { get; } = new();
    public Dictionary<string, Session> Sessions { get; } = new();
    public List<Mail> Mails { get; } = new();

    public State(JObject seed)
    {
        Seed = seed;
        foreach (var org in seed["Organizations"]!)
        {
            var organization = org.ToObject<Organization>()!;
            organization.OrgId = NextId();
            organization.OrgSig = NewSig();
            Organizations.Add(organization);
            var admin = org["Admin"]!.ToObject<Account>()!;
            admin.Id = NextId();
            admin.UserSig = NewSig();
            admin.ClientCode = organization.ClientCode;
            admin.Verified = true;
            admin.IsAdmin = true;
            Accounts.Add(admin);
        }
    }

    public int NextId() => ++_nextId;

    public static string NewSig() => Guid.NewGuid().ToString("N");

    public static string NewCode() => System.Security.Cryptography.RandomNumberGenerator.GetInt32(0, 1000000).ToString("D6");

    public Organization Org(string? clientCode) =>
        Organizations.FirstOrDefault(o => o.ClientCode == clientCode) ?? throw new Refused("Unknown ClientCode");

    public Group Group(string? groupSig) =>
        Groups.FirstOrDefault(g => g.GroupSig == groupSig) ?? throw new Refused("Unknown group");

    public Account User(string? userSig) =>
        Accounts.FirstOrDefault(a => a.UserSig == userSig) ?? throw new Refused("Unknown user");

    /// <summary>
    /// Prints the mail and keeps it; returns the code it carries.
    /// </summary>
    public string SendMail(string to, string subject)
    {
        var code = NewCode();
        Mails.Add(new Mail(to, subject, code));
        Console.WriteLine($"[mail] to {to}: {subject}: {code}");
        return code;
    }

    /// <summary>
    /// The newest code mailed to this address.
    /// </summary>
    public string LastCode(string to) => Mails.Last(m => m.To == to).Code;

    public Session SignIn(Account account, string? deviceId)
    {
        var session = new Session { Account = account, AccessToken = NewSig() + NewSig(), RefreshToken = NewSig() + NewSig(), DeviceId = deviceId };
        Sessions[session.AccessToken] = session;
        return session;
    }
}
