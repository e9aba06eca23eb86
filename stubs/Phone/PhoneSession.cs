// Stand-in for a phone in a person's hand: the Android stand-in with the app installed, its network
// pointed at the backend stand-in (started here unless a server is given), and the commands a
// person's touch and settings come down to.
using AndroidStandIn;
using Backend;
using RalteLor.Mobile.Common;

namespace PhoneHost
{
    public sealed class PhoneSession : IDisposable
    {
        /// <summary>
        /// Nothing listens here: the plug's address while the phone is not on the plug's Wi-Fi.
        /// </summary>
        private const string Unreachable = "http://127.0.0.1:9";

        private readonly string _storage;
        private readonly bool _ownsStorage;

        private PhoneSession(string serverUrl, BackendServer backend, string storage)
        {
            ServerUrl = serverUrl.TrimEnd('/');
            Backend = backend;
            _ownsStorage = storage == null;
            _storage = storage ?? Path.Combine(Path.GetTempPath(), "raltelor-phone-" + Guid.NewGuid().ToString("N"));
            Defaults.AuthBaseUrl = ServerUrl;
            Defaults.MyModletBaseUrl = ServerUrl;
            Defaults.RewardsBaseUrl = ServerUrl;
            Defaults.CommissioningBaseUrl = Unreachable;
            Phone = new Phone(_storage);
            // A modlet in setup mode makes its own network, named "modletBN_..."; the plug's address
            // answers only on it.
            Phone.WifiChanged += ssid => Defaults.CommissioningBaseUrl = ssid != null && ssid.Contains("modletBN_") ? ServerUrl : Unreachable;
            Phone.Online = true;
        }

        public Phone Phone { get; }
        public BackendServer Backend { get; }
        public string ServerUrl { get; }

        /// <summary>
        /// Starts the backend stand-in on a free loopback port (or uses the given server) and
        /// launches the app.
        /// </summary>
        public static PhoneSession Start(string server = null, string storage = null, string seed = null)
        {
            var backend = server == null ? BackendServer.StartAsync(seedPath: seed).GetAwaiter().GetResult() : null;
            var session = new PhoneSession(server ?? backend.BaseUrl, backend, storage);
            session.Phone.Launch(typeof(RalteLor.Mobile.Droid.MainActivity).Assembly);
            return session;
        }

        /// <summary>
        /// Runs one command line; returns what happened and the screen after it.
        /// </summary>
        public string Run(string line)
        {
            var (command, rest) = Split(line.Trim());
            Phone.Loop.Errors.Clear();
            int opened = Phone.OpenedUris.Count;
            string result;
            switch (command.ToLowerInvariant())
            {
                case "":
                case "screen":
                    Phone.Settle();
                    result = null;
                    break;
                case "tap":
                    result = Phone.Tap(Unquote(rest));
                    break;
                case "type":
                    var (name, text) = Split(rest);
                    result = Phone.Type(Unquote(name), Unquote(text));
                    break;
                case "toggle":
                    result = Phone.Toggle(Unquote(rest));
                    break;
                case "refresh":
                    result = Phone.Refresh();
                    break;
                case "pick":
                    var (picker, item) = Split(rest);
                    result = Phone.Pick(Unquote(picker), Unquote(item));
                    break;
                case "answer":
                    result = Phone.Answer(Unquote(rest));
                    break;
                case "back":
                    result = Phone.Back();
                    break;
                case "wait":
                    Phone.Wait(double.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var s) ? s : 1);
                    result = $"waited {rest}";
                    break;
                case "wifi":
                    Phone.JoinWifi(string.IsNullOrWhiteSpace(rest) ? null : Unquote(rest));
                    Phone.Settle();
                    result = rest.Length == 0 ? "left Wi-Fi" : $"joined {Unquote(rest)}";
                    break;
                case "online":
                case "offline":
                    Phone.Online = command.ToLowerInvariant() == "online";
                    Phone.Settle();
                    result = Phone.Online ? "internet on" : "internet off";
                    break;
                case "sleep":
                    Phone.Sleep();
                    result = "asleep";
                    break;
                case "resume":
                    Phone.Resume();
                    result = "resumed";
                    break;
                case "relaunch":
                    Phone.Relaunch();
                    result = "relaunched";
                    break;
                default:
                    result = $"unknown command {command}: screen, tap, type, toggle, refresh, pick, answer, back, wait, wifi, online, offline, sleep, resume, relaunch, quit";
                    break;
            }
            // A link the app opened goes to the browser, mail or phone app.
            foreach (var uri in Phone.OpenedUris.Skip(opened))
            {
                result = result == null ? $"opened {uri}" : $"{result}\n> opened {uri}";
            }
            return (result == null ? "" : $"> {result}\n") + Phone.ScreenText();
        }

        /// <summary>
        /// The first word (or "quoted words") and the rest of the line.
        /// </summary>
        private static (string first, string rest) Split(string line)
        {
            line = line.TrimStart();
            if (line.StartsWith("\""))
            {
                int end = line.IndexOf('"', 1);
                if (end > 0)
                {
                    return (line.Substring(0, end + 1), line.Substring(end + 1).Trim());
                }
            }
            int space = line.IndexOf(' ');
            return space < 0 ? (line, "") : (line.Substring(0, space), line.Substring(space + 1).Trim());
        }

        private static string Unquote(string s) => s.Length >= 2 && s.StartsWith("\"") && s.EndsWith("\"") ? s.Substring(1, s.Length - 2) : s;

        public void Dispose()
        {
            // On the thread pool: the backend's continuations must not wait for the phone's loop, which no longer runs.
            if (Backend != null)
            {
                Task.Run(() => Backend.DisposeAsync().AsTask()).GetAwaiter().GetResult();
            }
            if (_ownsStorage && Directory.Exists(_storage))
            {
                Directory.Delete(_storage, true);
            }
        }
    }
}
