// Stand-in of the RenriRia API server: the routing, the wire format and the sign-in check.
// Request bodies arrive encrypted (EncryptedData) or, on GET, as a query string; replies are
// signed (SignedData) with the stand-in's own key, or plain JSON on the routes that the library
// reads as plain JSON. Each area adds its routes in a file of its own (Routes.*.cs).
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RenriRia.CommonTypes;
using RenriRia.DataModel.Common;

namespace RenriRiaApi;

/// <summary>
/// The reply of every signed route, shaped as the library's BaseResponse.
/// </summary>
public class Reply
{
    public HttpStatusCode HttpStatusCode { get; set; } = HttpStatusCode.OK;
    public string Message { get; set; } = "";
    public object? Data { get; set; }
    public object? Error { get; set; }
}

/// <summary>
/// A request that the server refuses on its merits: answered with HTTP 200 and a signed reply
/// that says why.
/// </summary>
public class Refused : Exception
{
    public HttpStatusCode Code { get; }
    public object? Error { get; }

    public Refused(string message, object? error = null, HttpStatusCode code = HttpStatusCode.BadRequest) : base(message)
    {
        Code = code;
        Error = error;
    }
}

/// <summary>
/// Who is calling: the session of the bearer token, or null on a route open to all.
/// </summary>
public record Caller(Session? Session, HttpContext Http)
{
    public Account Account => Session!.Account;
}

public partial class StandIn
{
    private readonly Dictionary<string, Func<HttpContext, Task>> _routes = new();
    private readonly RSA _key = RSA.Create();

    public State State { get; }
    public string UploadsFolder { get; }
    public string BaseUrl { get; private set; } = "";

    public StandIn(string uploadsFolder)
    {
        var pem = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "keys", "private.pem"));
        _key.ImportFromPem(pem);
        Settings.RSAPrivateCert = pem;
        UploadsFolder = uploadsFolder;
        State = new State(JObject.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json"))));
        foreach (var method in GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                     .Where(m => m.Name.StartsWith("MapRoutes")))
        {
            method.Invoke(this, null);
        }
    }

    /// <summary>
    /// The web application on 127.0.0.1:port (0 for a free port; BaseUrl then says which).
    /// </summary>
    public WebApplication Build(int port)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        builder.Logging.ClearProviders();
        var app = builder.Build();
        app.Lifetime.ApplicationStarted.Register(() => BaseUrl = app.Urls.First());
        app.Run(async http =>
        {
            var path = System.Text.RegularExpressions.Regex.Replace(http.Request.Path.Value ?? "", "^/api/v[0-9]+/", "");
            if (_routes.TryGetValue(http.Request.Method + " " + path, out var route)
                || _routes.TryGetValue(http.Request.Method + " " + path[..(path.LastIndexOf('/') + 1)] + "*", out route))
            {
                await route(http);
            }
            else
            {
                http.Response.StatusCode = StatusCodes.Status404NotFound;
            }
        });
        return app;
    }

    public static Reply Ok(object? data = null) => new Reply { Data = data };

    /// <summary>
    /// A route whose request is decrypted (or read from the query on GET) and whose reply is
    /// signed. Behind sign-in unless open is set.
    /// </summary>
    protected void Map<TRequest>(string verb, string path, Func<TRequest, Caller, Reply> handler, bool open = false) where TRequest : class
    {
        Add(verb, path, open, async http => verb == "GET" ? FromQuery<TRequest>(http.Request.Query)
            : (await ReadJson<EncryptedData>(http)).GetDecryptedData<TRequest>(),
            (request, caller) => Sign(Run(() => handler(request, caller))));
    }

    /// <summary>
    /// A route that reads and answers plain JSON (the query on GET).
    /// </summary>
    protected void MapPlain<TRequest>(string verb, string path, Func<TRequest, Caller, object> handler, bool open = false) where TRequest : class
    {
        Add(verb, path, open, async http => verb == "GET" ? FromQuery<TRequest>(http.Request.Query) : await ReadJson<TRequest>(http),
            (request, caller) => JsonConvert.SerializeObject(Run(() => handler(request, caller))));
    }

    /// <summary>
    /// A route that handles the raw HTTP exchange; a path ending in "/*" takes any last segment.
    /// </summary>
    protected void MapRaw(string verb, string path, Func<HttpContext, Task> handler)
    {
        _routes[verb + " " + path] = handler;
    }

    private void Add<TRequest>(string verb, string path, bool open, Func<HttpContext, Task<TRequest>> read, Func<TRequest, Caller, string> answer)
    {
        _routes[verb + " " + path] = async http =>
        {
            Session? session = null;
            var auth = http.Request.Headers.Authorization.ToString();
            lock (State)
            {
                State.Sessions.TryGetValue(auth.StartsWith("Bearer ") ? auth[7..] : "", out session);
            }
            if ((session == null || session.ExpiresAt <= State.Now()) && !open)
            {
                http.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }
            var request = await read(http);
            string body;
            lock (State)
            {
                body = answer(request, new Caller(session, http));
            }
            http.Response.ContentType = "application/json";
            await http.Response.WriteAsync(body);
        };
    }

    private static T Run<T>(Func<T> handler) where T : class
    {
        try
        {
            return handler();
        }
        catch (Refused refused)
        {
            return (new Reply { HttpStatusCode = refused.Code, Message = refused.Message, Error = refused.Error } as T)!;
        }
    }

    private string Sign(Reply reply)
    {
        var d = JsonConvert.SerializeObject(reply);
        var s = Convert.ToBase64String(_key.SignData(Encoding.UTF8.GetBytes(d), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        return JsonConvert.SerializeObject(new SignedData { D = d, S = s });
    }

    private static async Task<T> ReadJson<T>(HttpContext http)
    {
        using var reader = new StreamReader(http.Request.Body);
        return JsonConvert.DeserializeObject<T>(await reader.ReadToEndAsync())!;
    }

    /// <summary>
    /// The query string as TRequest: a repeated name, or a name whose property is a list, gives a
    /// list.
    /// </summary>
    private static TRequest FromQuery<TRequest>(IQueryCollection query)
    {
        var json = new JObject();
        foreach (var (name, values) in query)
        {
            var property = typeof(TRequest).GetProperty(name);
            var isList = property != null && property.PropertyType != typeof(string)
                && typeof(System.Collections.IEnumerable).IsAssignableFrom(property.PropertyType);
            json[name] = isList || values.Count > 1 ? new JArray(values.ToArray()) : new JValue(values.ToString());
        }
        return json.ToObject<TRequest>()!;
    }
}
