// Stand-in for the phone itself: the Android runtime that launches the app's launcher activity and
// runs activity lifecycles, and what Forms.Init, LoadApplication and the renderers do there (platform
// services, showing pages with Appearing/Disappearing, alerts waiting for an answer, a renderer for
// each element whose type the app exports one for), plus the phone's settings: the joined Wi-Fi
// network, internet on or off, and the storage that Application.Properties live in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Net.Wifi;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Application = Xamarin.Forms.Application;

namespace AndroidStandIn
{
    /// <summary>
    /// An alert the app is showing, waiting for the user's answer.
    /// </summary>
    public sealed class OpenAlert
    {
        public Page Page;
        public AlertArguments Args;
        public override string ToString() => $"{Args.Title}: {Args.Message} [{Args.Accept}] [{Args.Cancel}]";
    }

    public sealed partial class Phone
    {
        private static readonly object s_token = new object();
        private static readonly FieldInfo ModalStackField = typeof(NavigationProxy).GetField("_modalStack", BindingFlags.Instance | BindingFlags.NonPublic);
        private static bool s_formsInitialized;
        private readonly List<Activity> _activities = new List<Activity>();
        private readonly HashSet<Element> _attached = new HashSet<Element>();
        private readonly ConditionalWeakTable<Element, IVisualElementRenderer> _renderers = new ConditionalWeakTable<Element, IVisualElementRenderer>();
        private readonly Dictionary<Type, Type> _rendererTypes = new Dictionary<Type, Type> { [typeof(Switch)] = typeof(SwitchRenderer) };
        private readonly WifiManager _wifi = new WifiManager();
        private Assembly _apk;

        /// <summary>
        /// The phone the Android stand-in runs on; one at a time, as Forms' statics are process-wide.
        /// </summary>
        public static Phone Current { get; private set; }

        /// <param name="storageDirectory">The phone's storage; Application.Properties live there.</param>
        public Phone(string storageDirectory)
        {
            Directory.CreateDirectory(storageDirectory);
            StorageDirectory = storageDirectory;
            PropertyStore.FilePath = Path.Combine(storageDirectory, "PropertyStore.forms");
            Current = this;
            System.Threading.SynchronizationContext.SetSynchronizationContext(Loop);
        }

        public MainLoop Loop { get; } = new MainLoop();
        public string StorageDirectory { get; }
        public Application App { get; private set; }
        public Activity Activity => _activities.LastOrDefault();
        public Queue<OpenAlert> Alerts { get; } = new Queue<OpenAlert>();
        public List<Uri> OpenedUris { get; } = new List<Uri>();

        /// <summary>
        /// The picker whose dialog is open, if any.
        /// </summary>
        public Picker OpenPicker { get; private set; }

        /// <summary>
        /// The network the phone is joined to, or null.
        /// </summary>
        public string WifiSsid { get; private set; }
        public event Action<string> WifiChanged;

        public bool Online
        {
            get => Xamarin.Essentials.Connectivity.NetworkAccess == Xamarin.Essentials.NetworkAccess.Internet;
            set => Xamarin.Essentials.Connectivity.NetworkAccess = value ? Xamarin.Essentials.NetworkAccess.Internet : Xamarin.Essentials.NetworkAccess.None;
        }

        // ---- the Android runtime ----

        /// <summary>
        /// Starts the app's launcher activity, as tapping its icon does.
        /// </summary>
        public void Launch(Assembly apk)
        {
            _apk = apk;
            var launcher = apk.GetTypes().Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            StartActivity(new Intent(Android.App.Application.Context, launcher));
            Settle();
        }

        /// <summary>
        /// Closes the app and starts it again; its stored properties stay.
        /// </summary>
        public void Relaunch()
        {
            Do(() =>
            {
                foreach (var activity in Enumerable.Reverse(_activities).ToList())
                {
                    activity.PerformPause();
                    activity.PerformStop();
                    activity.PerformDestroy();
                }
                _activities.Clear();
                App = null;
                Alerts.Clear();
                OpenPicker = null;
            });
            Launch(_apk);
        }

        public void Sleep() => Do(() =>
        {
            Activity?.PerformPause();
            Activity?.PerformStop();
        });

        public void Resume() => Do(() =>
        {
            Activity?.PerformStart();
            Activity?.PerformResume();
        });

        internal void StartActivity(Intent intent) => Loop.Post(_ =>
        {
            var previous = Activity;
            previous?.PerformPause();
            var activity = (Activity)Activator.CreateInstance(intent.ActivityType);
            _activities.Add(activity);
            activity.PerformCreate();
            activity.PerformStart();
            activity.PerformResume();
            if (previous != null)
            {
                previous.PerformStop();
                if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true || previous.IsFinishing)
                {
                    previous.PerformDestroy();
                    _activities.Remove(previous);
                }
            }
        }, null);

        internal Java.Lang.Object GetSystemService(string name) => name == Context.WifiService ? _wifi : null;

        /// <summary>
        /// Joins the named network (null leaves Wi-Fi); Android lists a network's name in quotes.
        /// </summary>
        public void JoinWifi(string ssid)
        {
            WifiSsid = ssid;
            var config = _wifi.ConfiguredNetworks.FirstOrDefault(c => c.Ssid == $"\"{ssid}\"");
            if (ssid != null && config == null)
            {
                config = new WifiConfiguration { NetworkId = _wifi.ConfiguredNetworks.Count, Ssid = $"\"{ssid}\"" };
                _wifi.ConfiguredNetworks.Add(config);
            }
            _wifi.ConnectionInfo.NetworkId = config?.NetworkId ?? -1;
            WifiChanged?.Invoke(ssid);
        }

        // ---- Forms.Init and LoadApplication ----

        internal void InitForms()
        {
            Device.PlatformServices = new PlatformServices(this);
            Device.Info = new PhoneDeviceInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Device.SetFlowDirection(FlowDirection.LeftToRight);
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                foreach (var attribute in assembly.GetCustomAttributesData().Where(a => a.AttributeType == typeof(ExportRendererAttribute)))
                {
                    _rendererTypes[(Type)attribute.ConstructorArguments[0].Value] = (Type)attribute.ConstructorArguments[1].Value;
                }
            }
            if (s_formsInitialized)
            {
                return;
            }
            s_formsInitialized = true;
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.Register<IDeserializer, PropertyStore>();
            MessagingCenter.Subscribe<Page, AlertArguments>(s_token, Page.AlertSignalName, (page, args) => Current.Alerts.Enqueue(new OpenAlert { Page = page, Args = args }));
        }

        internal void LoadApplication(Activity activity, Application app)
        {
            App = app;
            app.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage) && app == App)
                {
                    // Android shows a new MainPage on a fresh platform: the modal pages over the
                    // old one are gone with it.
                    var modals = (Lazy<List<Page>>)ModalStackField.GetValue(app.NavigationProxy);
                    foreach (var modal in modals?.Value ?? new List<Page>())
                    {
                        modal.SendDisappearing();
                        modal.Parent = null;
                    }
                    modals?.Value.Clear();
                    Show(app.MainPage);
                }
            };
            app.ModalPushed += (s, e) =>
            {
                Attach(e.Modal);
                var modals = app.MainPage.Navigation.ModalStack;
                (modals.Count >= 2 ? modals[modals.Count - 2] : app.MainPage)?.SendDisappearing();
                e.Modal.SendAppearing();
            };
            app.ModalPopped += (s, e) =>
            {
                e.Modal.SendDisappearing();
                (app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage)?.SendAppearing();
            };
            Show(app.MainPage);
        }

        private void Show(Page page)
        {
            if (page == null)
            {
                return;
            }
            Attach(page);
            page.SendAppearing();
        }

        /// <summary>
        /// What the renderers do by existing: every element shown is platform-enabled and gets its
        /// renderer, and navigation sends Appearing and Disappearing.
        /// </summary>
        private void Attach(Element root)
        {
            if (root == null)
            {
                return;
            }
            if (_attached.Add(root))
            {
                root.DescendantAdded += (s, e) => Attach(e.Element);
                root.DescendantRemoved += (s, e) => Detach(e.Element);
                if (root is NavigationPage nav)
                {
                    nav.Pushed += (s, e) =>
                    {
                        var stack = nav.Navigation.NavigationStack;
                        if (stack.Count >= 2)
                        {
                            stack[stack.Count - 2].SendDisappearing();
                        }
                        Attach(e.Page);
                        e.Page.SendAppearing();
                    };
                    nav.Popped += (s, e) =>
                    {
                        e.Page.SendDisappearing();
                        nav.CurrentPage?.SendAppearing();
                    };
                    nav.PoppedToRoot += (s, e) => nav.CurrentPage?.SendAppearing();
                }
                if (root is TabbedPage tabs)
                {
                    tabs.CurrentPageChanged += (s, e) => tabs.CurrentPage?.SendAppearing();
                }
                if (root is Picker picker)
                {
                    // Android opens a picker's dialog when the app asks it for focus, shown or not.
                    picker.FocusChangeRequested += (s, e) =>
                    {
                        ((IVisualElementController)picker).SetValueFromRenderer(Touch.FocusKey, e.Focus);
                        OpenPicker = e.Focus ? picker : null;
                        e.Result = true;
                    };
                }
            }
            if (root is VisualElement visual)
            {
                if (!visual.IsPlatformEnabled)
                {
                    visual.IsPlatformEnabled = true;
                }
                CreateRenderer(visual);
            }
            foreach (var child in ((IElementController)root).LogicalChildren.ToList())
            {
                Attach(child);
            }
        }

        private void Detach(Element element)
        {
            if (_renderers.TryGetValue(element, out var renderer))
            {
                _renderers.Remove(element);
                renderer.Dispose();
            }
        }

        private void CreateRenderer(VisualElement element)
        {
            if (_renderers.TryGetValue(element, out _))
            {
                return;
            }
            for (var type = element.GetType(); type != null; type = type.BaseType)
            {
                if (_rendererTypes.TryGetValue(type, out var rendererType))
                {
                    var renderer = (IVisualElementRenderer)Activator.CreateInstance(rendererType, (Context)Activity ?? Android.App.Application.Context);
                    _renderers.Add(element, renderer);
                    renderer.SetElement(element);
                    return;
                }
            }
        }

        /// <summary>
        /// The renderer the phone made for the element, if its type has one.
        /// </summary>
        public IVisualElementRenderer RendererOf(Element element) => _renderers.TryGetValue(element, out var r) ? r : null;

        // ---- driving the phone ----

        /// <summary>
        /// Runs the action on the UI loop, then lets the app finish what it started.
        /// </summary>
        public void Do(Action action)
        {
            Loop.Send(_ => action(), null);
            Settle();
        }

        /// <summary>
        /// Pumps until the app has been quiet for a moment (network replies included).
        /// </summary>
        public void Settle() => Loop.Settle(TimeSpan.FromMilliseconds(250), TimeSpan.FromSeconds(30));

        /// <summary>
        /// The top modal page, else MainPage.
        /// </summary>
        public Page TopPage => App?.MainPage?.Navigation.ModalStack.LastOrDefault() ?? App?.MainPage;

        /// <summary>
        /// The page a person would see: the top modal, else MainPage, drilled through containers.
        /// </summary>
        public Page CurrentPage
        {
            get
            {
                Page page = TopPage;
                while (true)
                {
                    switch (page)
                    {
                        case NavigationPage nav when nav.CurrentPage != null:
                            page = nav.CurrentPage;
                            continue;
                        case FlyoutPage flyout when flyout.IsPresented:
                            return flyout.Flyout;
                        case FlyoutPage flyout:
                            page = flyout.Detail;
                            continue;
                        case MultiPage<Page> multi when multi.CurrentPage != null:
                            page = multi.CurrentPage;
                            continue;
                        default:
                            return page;
                    }
                }
            }
        }
    }
}
