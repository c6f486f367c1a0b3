using System.Net;
using Microsoft.AspNetCore.Builder;
using RenriRia;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Args.Account;
using RenriRia.RenriRiaClient;
using RenriRiaApi;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenriRiaTests;

/// <summary>
/// Starts the API stand-in once on a free loopback port, with its uploads in a fresh folder, and
/// points the library at it and at its public key.
/// </summary>
public class StandInFixture : IDisposable
{
    public const string ClientCode = "DEMO";
    public const string AdminEmail = "admin@demo.test";
    public const string AdminPassword = "Admin#Pass2025";

    private readonly WebApplication _app;

    public StandIn StandIn { get; }
    public string Uploads { get; } = Directory.CreateTempSubdirectory("renriria-uploads").FullName;
    public static string PublicKey { get; } = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "keys", "public.pem"));

    public StandInFixture()
    {
        StandIn = new StandIn(Uploads);
        _app = StandIn.Build(0);
        _app.StartAsync().GetAwaiter().GetResult();
        Settings.RSAPublicCert = PublicKey;
    }

    /// <summary>
    /// A client pointed at the stand-in, as a caller builds one.
    /// </summary>
    public IRenriRiaClient Client(string? token = null)
    {
        return new RenriRiaClient().WithEndpoint(StandIn.BaseUrl).WithClientCode(ClientCode)
            .WithDeviceId("test-device").WithToken(token).Build();
    }

    /// <summary>
    /// A client signed in as the given user (the seeded admin by default), holding its token.
    /// </summary>
    public async Task<IRenriRiaClient> SignedIn(string email = AdminEmail, string password = AdminPassword)
    {
        var client = Client();
        var signin = await client.Account.Signin(new SigninArgs { Email = email, Password = password, ClientCode = ClientCode });
        Assert.Equal(HttpStatusCode.OK, signin.HttpStatusCode);
        return client.WithToken(signin.Data.AccessToken).WithRefreshToken(signin.Data.RefreshToken);
    }

    public void Dispose()
    {
        _app.StopAsync().GetAwaiter().GetResult();
    }
}

[CollectionDefinition("StandIn")]
public class StandInCollection : ICollectionFixture<StandInFixture>
{
}
