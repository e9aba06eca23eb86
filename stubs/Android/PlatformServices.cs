// Stand-in for what Forms.Init installs on an Android phone: Device.PlatformServices (Android's
// named font sizes, timers, main-thread invoke, opening URIs), the system styles, the screen size,
// and the store that keeps Application.Properties in the phone's storage between launches.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace AndroidStandIn
{
    public sealed class PlatformServices : IPlatformServices
    {
        private readonly Phone _phone;

        public PlatformServices(Phone phone)
        {
            _phone = phone;
        }

        public string RuntimePlatform => Device.Android;
        /// <summary>
        /// Always Light in this stub, whatever the system's night mode, unlike Xamarin.Forms on
        /// Android, which reports Dark when the phone's configuration is in night mode.
        /// </summary>
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public bool IsInvokeRequired => !_phone.Loop.IsOnLoopThread;

        public void BeginInvokeOnMainThread(Action action) => _phone.Loop.Post(_ => action(), null);

        public void StartTimer(TimeSpan interval, Func<bool> callback) => _phone.Loop.AddTimer(interval, callback);

        public Ticker CreateTicker() => new LoopTicker(_phone.Loop);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public string GetMD5Hash(string input)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(input)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

        public string GetHash(string input) => GetMD5Hash(input);

        public Color GetNamedColor(string name) => Color.Default;

        /// <summary>
        /// Android's sizes in sp: Small 14, Medium 18, Large 22, Micro 10; the default is 14 for
        /// labels and buttons and 18 for text fields.
        /// </summary>
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
        {
            switch (size)
            {
                case NamedSize.Default:
                    return typeof(Label).IsAssignableFrom(targetElementType) || typeof(Button).IsAssignableFrom(targetElementType) ? 14 : 18;
                case NamedSize.Micro: return 10;
                case NamedSize.Small: return 14;
                case NamedSize.Medium: return 18;
                case NamedSize.Large: return 22;
                case NamedSize.Body: return 16;
                case NamedSize.Caption: return 12;
                case NamedSize.Header: return 14;
                case NamedSize.Subtitle: return 16;
                case NamedSize.Title: return 24;
                default: throw new ArgumentOutOfRangeException(nameof(size));
            }
        }

        /// <summary>
        /// Nothing is drawn: text measures eight units a character, twenty high.
        /// </summary>
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            // Layout here uses a fixed formula instead of the real renderers' font measurement.
            // For example, a Button reading "Save" gives 4 × 8 = 32, which is raised to the
            // 40-unit minimum, so its size is 40 by 20. A view with no text counts as four
            // characters, and the width is cut to any finite width constraint.
            string text = view is Label l ? l.Text : view is Button b ? b.Text : view is Entry e ? e.Text ?? e.Placeholder : null;
            double w = Math.Max(40, (text?.Length ?? 4) * 8);
            if (!double.IsInfinity(widthConstraint))
            {
                w = Math.Min(w, widthConstraint);
            }
            return new SizeRequest(new Size(w, 20));
        }

        /// <summary>
        /// Any URI yields an empty stream, and the token is ignored, whereas the Android platform
        /// services download the resource over the network.
        /// </summary>
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(new MemoryStream());

        public IIsolatedStorageFile GetUserStoreForApplication() => new DirectoryStore(Path.Combine(_phone.StorageDirectory, "store"));

        /// <summary>
        /// Android would hand the URI to the browser, mail or phone app; the phone records it.
        /// </summary>
        public void OpenUriAction(Uri uri) => _phone.OpenedUris.Add(uri);

        public void QuitApplication()
        {
        }
    }

    /// <summary>
    /// Animation clock: ticks every 16 ms on the UI loop while animations run.
    /// </summary>
    public sealed class LoopTicker : Ticker
    {
        private readonly MainLoop _loop;
        private bool _enabled;

        public LoopTicker(MainLoop loop)
        {
            _loop = loop;
        }

        protected override void EnableTimer()
        {
            if (_enabled)
            {
                return;
            }
            _enabled = true;
            _loop.AddTimer(TimeSpan.FromMilliseconds(16), () =>
            {
                if (_enabled)
                {
                    SendSignals(16);
                }
                return _enabled;
            });
        }

        protected override void DisableTimer() => _enabled = false;
    }

    /// <summary>
    /// A 1080 x 1920 screen at three pixels a unit.
    /// </summary>
    public sealed class PhoneDeviceInfo : DeviceInfo
    {
        public override Size PixelScreenSize => new Size(1080, 1920);
        public override Size ScaledScreenSize => new Size(360, 640);
        public override double ScalingFactor => 3;
    }

    /// <summary>
    /// The Device.Styles that Application's constructor asks the platform for.
    /// </summary>
    public sealed class SystemResourcesProvider : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources()
        {
            Style LabelStyle(double size) => new Style(typeof(Label)) { Setters = { new Setter { Property = Label.FontSizeProperty, Value = size } } };
            return new ResourceDictionary
            {
                [Device.Styles.TitleStyleKey] = LabelStyle(24),
                [Device.Styles.SubtitleStyleKey] = LabelStyle(16),
                [Device.Styles.BodyStyleKey] = LabelStyle(16),
                [Device.Styles.CaptionStyleKey] = LabelStyle(12),
                [Device.Styles.ListItemTextStyleKey] = LabelStyle(16),
                [Device.Styles.ListItemDetailTextStyleKey] = LabelStyle(14),
            };
        }
    }

    /// <summary>
    /// Keeps Application.Properties in a file of the phone's storage, as Android's store does.
    /// </summary>
    public sealed class PropertyStore : IDeserializer
    {
        private static readonly Type[] KnownTypes = { typeof(DateTime), typeof(DateTimeOffset), typeof(TimeSpan), typeof(Guid) };

        public static string FilePath { get; set; }

        public Task<IDictionary<string, object>> DeserializePropertiesAsync()
        {
            IDictionary<string, object> properties = null;
            if (FilePath != null && File.Exists(FilePath))
            {
                using (var stream = File.OpenRead(FilePath))
                {
                    properties = (IDictionary<string, object>)new DataContractSerializer(typeof(Dictionary<string, object>), KnownTypes).ReadObject(stream);
                }
            }
            return Task.FromResult(properties);
        }

        public Task SerializePropertiesAsync(IDictionary<string, object> properties)
        {
            if (FilePath != null)
            {
                using (var stream = File.Create(FilePath))
                {
                    new DataContractSerializer(typeof(Dictionary<string, object>), KnownTypes).WriteObject(stream, new Dictionary<string, object>(properties));
                }
            }
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The app's isolated storage: a folder of the phone's storage.
    /// </summary>
    public sealed class DirectoryStore : IIsolatedStorageFile
    {
        private readonly string _root;

        public DirectoryStore(string root)
        {
            _root = root;
            Directory.CreateDirectory(root);
        }

        private string PathOf(string path) => Path.Combine(_root, path);

        public Task CreateDirectoryAsync(string path)
        {
            Directory.CreateDirectory(PathOf(path));
            return Task.CompletedTask;
        }

        public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(PathOf(path)));

        public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(PathOf(path)));

        public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult((DateTimeOffset)File.GetLastWriteTimeUtc(PathOf(path)));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) => Task.FromResult<Stream>(File.Open(PathOf(path), mode, access));

        public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) => Task.FromResult<Stream>(File.Open(PathOf(path), mode, access, share));
    }
}
