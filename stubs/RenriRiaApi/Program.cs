// Stand-in of the RenriRia API server: starts it on 127.0.0.1.
// Options: --port N (default 2025, the library's default endpoint), --uploads DIR (default ./uploads).
using RenriRiaApi;

var port = 2025;
var uploads = "uploads";
for (var i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    else if (args[i] == "--uploads") uploads = args[i + 1];
}
var app = new StandIn(uploads).Build(port);
Console.WriteLine($"RenriRia API stand-in listening on http://127.0.0.1:{port}, uploads in {Path.GetFullPath(uploads)}");
app.Run();
