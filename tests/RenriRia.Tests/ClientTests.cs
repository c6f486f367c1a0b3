/*
 * Check the client builder's endpoint and identity handling without a server, then make two calls
 * over the network: one for the shared fixture server's version and one to an address where
 * nothing listens.
 */
using System.Net;
using RenriRia;
using RenriRia.DataModel.Args;
using RenriRia.Exceptions;
using RenriRia.RenriRiaClient;

namespace RenriRiaTests;

[Collection("StandIn")]
public class ClientTests(StandInFixture fixture)
{
    [Fact]
    public void BuildCarriesEndpointWithSchemeAndPortAndIdentity()
    {
        // Host and port are joined as host:port, and an explicit http scheme sets UseHttp.
        var client = new RenriRiaClient().WithEndpoint("http://localhost", 2025).WithToken("t")
            .WithDeviceId("d").WithClientCode("c").Build();

        Assert.Equal("http://localhost:2025", client.Config.Endpoint);
        Assert.True(client.Config.UseHttp);
        Assert.Equal(("t", "d", "c"), (client.Config.Token, client.Config.DeviceId, client.Config.ClientCode));
    }

    [Fact]
    public void EndpointWithoutSchemeTakesItFromUseHttp()
    {
        var client = new RenriRiaClient();
        // With no scheme, https is used while UseHttp is false; once UseHttp is set, the same host
        // gets http plus the port.
        Assert.Equal("https://api.test", client.WithEndpoint("api.test").Config.Endpoint);
        client.Config.UseHttp = true;
        Assert.Equal("http://api.test:8080", client.WithEndpoint("api.test", 8080).Config.Endpoint);
    }

    [Fact]
    public void BadEndpointsAndPortsThrow()
    {
        var client = new RenriRiaClient();
        // Both ends are checked: 0 and 65536 lie just past either end of the TCP port range.
        Assert.Throws<ArgumentException>(() => client.WithEndpoint("localhost", 0));
        Assert.Throws<ArgumentException>(() => client.WithEndpoint("localhost", 65536));
        // A blank endpoint throws ArgumentNullException, while one that cannot be parsed throws
        // InvalidEndpointException.
        Assert.Throws<ArgumentNullException>(() => client.WithEndpoint(" "));
        Assert.Throws<InvalidEndpointException>(() => client.WithEndpoint("http://[bad"));
    }

    [Fact]
    public void UploadFolderArgsRefuseSlashInParentAndExtensionWithoutDot()
    {
        var args = new UploadFolderArgs();
        Assert.Throws<ArgumentException>(() => args.WithParentFolderName("a/b"));
        Assert.Throws<ArgumentException>(() => args.WithSkipExtensions(new List<string> { "tmp" }));
    }

    [Fact]
    public async Task GetVersionAnswersTheServersVersion()
    {
        var response = await fixture.Client().GetVersion(new GetVersionArgs());

        Assert.Equal(HttpStatusCode.OK, response.HttpStatusCode);
        // The expected version is read from the server's own assembly, so the test needs no fixed
        // number.
        Assert.Equal(typeof(RenriRiaApi.StandIn).Assembly.GetName().Version!.ToString(), response.Data.Version);
    }

    [Fact]
    public async Task GetVersionFromAnEndpointWhereNothingAnswersIsInternalServerError()
    {
        // Port 9 on loopback normally has no listener; the failed connection comes back as a 500
        // response rather than as an exception.
        var client = new RenriRiaClient().WithEndpoint("http://127.0.0.1", 9).WithClientCode("DEMO").Build();

        var response = await client.GetVersion(new GetVersionArgs());

        Assert.Equal(HttpStatusCode.InternalServerError, response.HttpStatusCode);
    }

    [Fact]
    public async Task SigninAsTheSeededAdminGivesTokens()
    {
        var client = await fixture.SignedIn();

        Assert.False(string.IsNullOrEmpty(client.Config.Token));
    }
}
