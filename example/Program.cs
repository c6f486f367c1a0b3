// A caller's program: points the library at the API stand-in (started as README says) and its key.
using RenriRia;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Args;
using RenriRia.DataModel.Args.Account;
using RenriRia.DataModel.Args.Notification;
using RenriRia.DataModel.Args.VM;
using RenriRia.RenriRiaClient;

// Settings.RSAPublicCert has to be set before the first request: the library encrypts each request
// body's key with this public key and checks each reply's signature against it.
Settings.RSAPublicCert = File.ReadAllText("stubs/keys/public.pem");
var client = new RenriRiaClient().WithEndpoint("http://localhost", 2025).WithClientCode("DEMO").WithDeviceId("example").Build();

// This runs before any token is set. Data is read with ?. so that a null Data prints an empty
// value instead of throwing.
var version = await client.GetVersion(new GetVersionArgs());
Console.WriteLine($"API version: {version.Data?.Version} ({version.HttpStatusCode})");

var signin = await client.Account.Signin(new SigninArgs { Email = "admin@demo.test", Password = "Admin#Pass2025", ClientCode = "DEMO" });
// WithToken gives the access token to the client. GetProfile and LoadNotifications both run
// TokenRequiredException, so they are called after this line.
client.WithToken(signin.Data.AccessToken);
var profile = await client.Account.GetProfile(new GetProfileArgs());
Console.WriteLine($"Signed in as {profile.Data?.Name} ({profile.HttpStatusCode})");

var notifications = await client.Notification.LoadNotifications(new LoadNotificationArgs { Page = 1 });
Console.WriteLine($"Notifications: {notifications.Data?.TotalCount} ({notifications.HttpStatusCode})");

var vms = await client.VMs.VMs(new VMsArgs { GroupSig = "vmgroup-gpu" });
Console.WriteLine($"VMs of the group: {string.Join(", ", vms.Data.List.Select(v => v.Name))}");

await client.Object.UploadFile(new UploadFileArgs().WithFilePath("README.md"));
Console.WriteLine("Uploaded README.md to the stand-in's uploads folder");
