// The phone: `dotnet run --project stubs/Phone [-- --server URL] [--data DIR]`. Launches the app,
// prints the screen, then reads one command a line from standard input and prints the screen again.
using PhoneHost;

string server = null, storage = null;
for (int i = 0; i + 1 < args.Length; i++)
{
    if (args[i] == "--server") server = args[++i];
    else if (args[i] == "--data") storage = args[++i];
}

using var session = PhoneSession.Start(server, storage);
Console.WriteLine($"(backend: {session.ServerUrl}; mails the servers send are printed as [mail to ...] lines)");
Console.WriteLine(session.Run("screen"));
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    Console.WriteLine(session.Run(line));
}
