// A caller's program: points the library at the API stand-in (started as README says) and its key.
using RenriRia;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Args;
using RenriRia.RenriRiaClient;

Settings.RSAPublicCert = File.ReadAllText("stubs/keys/public.pem");
var client = new RenriRiaClient().WithEndpoint("http://localhost", 2025).WithClientCode("DEMO").Build();

var version = await client.GetVersion(new GetVersionArgs());
Console.WriteLine($"API version: {version.Data?.Version} ({version.HttpStatusCode})");
