// Stand-in for the RalteLor auth server, main API, rewards API and the plug's local Wi-Fi API:
// the standalone entry point.
//   dotnet run --project stubs/Backend -- --urls http://127.0.0.1:5080 [--seed path/to/seed.json]
using System.Runtime.InteropServices;
using Backend;

string url = "http://127.0.0.1:5080";
string seed = null;
for (int i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--urls")
    {
        url = args[++i].Split(';')[0];
    }
    else if (args[i] == "--seed")
    {
        seed = args[++i];
    }
}

BackendServer server;
try
{
    server = await BackendServer.StartAsync(url, seed);
}
catch (ArgumentException e)
{
    Console.Error.WriteLine(e.Message);
    return 2;
}

Console.Error.WriteLine($"RalteLor stand-in backend on {server.BaseUrl} (mails: {server.BaseUrl}/outbox). Ctrl+C stops it.");
var stop = new TaskCompletionSource();
using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
using var terminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
await stop.Task;
await server.DisposeAsync();
return 0;

void Stop(PosixSignalContext context)
{
    context.Cancel = true;
    stop.TrySetResult();
}
