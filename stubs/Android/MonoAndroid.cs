// Stand-in for the members of Mono.Android (Android.*, Java.Lang) that 003 and its MainActivity use.
// Activities are started by the phone stand-in (AndroidStandIn.Phone) as the Android runtime would.
using System;
using System.Collections.Generic;

namespace Java.Lang
{
    /// <summary>
    /// Base of every Java peer.
    /// </summary>
    public class Object : IDisposable
    {
        public bool IsDisposed { get; private set; }

        public void Dispose()
        {
            Dispose(true);
            IsDisposed = true;
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}

namespace Android.Runtime
{
    public static class ResourceIdManager
    {
        /// <summary>
        /// Empty here, so resource ids keep the values they were compiled with; in Xamarin.Android
        /// this call refreshes the resource id values at startup.
        /// </summary>
        public static void UpdateIdValues()
        {
        }
    }
}

namespace Android.OS
{
    /// <summary>
    /// Holds no keys or values here, unlike Android's Bundle, which carries saved state.
    /// </summary>
    public sealed class Bundle : Java.Lang.Object
    {
    }
}

namespace Android.Graphics
{
    /// <summary>
    /// An ARGB colour.
    /// </summary>
    public struct Color : IEquatable<Color>
    {
        public byte A, R, G, B;

        public Color(byte r, byte g, byte b, byte a)
        {
            R = r;
            G = g;
            B = b;
            A = a;
        }

        public int ToArgb() => A << 24 | R << 16 | G << 8 | B;
        public bool Equals(Color other) => ToArgb() == other.ToArgb();
        public override bool Equals(object obj) => obj is Color c && Equals(c);
        public override int GetHashCode() => ToArgb();
        public override string ToString() => $"#{A:X2}{R:X2}{G:X2}{B:X2}";
    }
}

namespace Android.Graphics.Drawables
{
    public class Drawable : Java.Lang.Object
    {
        public int ResourceId { get; set; }
    }
}

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string WifiService = "wifi";

        public abstract Java.Lang.Object GetSystemService(string name);

        /// <summary>
        /// Always returns a new Drawable that only records the id, even for an id with no resource,
        /// where Android throws Resources.NotFoundException.
        /// </summary>
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) => new Android.Graphics.Drawables.Drawable { ResourceId = id };

        /// <summary>
        /// Hands the intent to the phone, which creates the activity and runs its lifecycle.
        /// </summary>
        public virtual void StartActivity(Intent intent) => AndroidStandIn.Phone.Current.StartActivity(intent);
    }

    public class ContextWrapper : Context
    {
        public override Java.Lang.Object GetSystemService(string name) => AndroidStandIn.Phone.Current.GetSystemService(name);
    }

    public class Intent : Java.Lang.Object
    {
        public Intent(Context packageContext, Type type)
        {
            PackageContext = packageContext;
            ActivityType = type;
        }

        public Context PackageContext { get; }
        public Type ActivityType { get; }
    }
}

namespace Android.App
{
    public class Application : Android.Content.ContextWrapper
    {
        public static Android.Content.Context Context { get; } = new Application();
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
    }

    public class Activity : Android.Views.ContextThemeWrapper
    {
        public Android.Views.Window Window { get; } = new Android.Views.Window();
        public int ContentViewLayoutId { get; private set; }
        public bool IsFinishing { get; private set; }

        /// <summary>
        /// Only records the layout id; Android inflates the layout into the window and fails on an
        /// unknown id.
        /// </summary>
        public void SetContentView(int layoutResID) => ContentViewLayoutId = layoutResID;

        /// <summary>
        /// Only sets IsFinishing; on Android a finishing activity also goes through OnPause, OnStop
        /// and OnDestroy, which this method does not call.
        /// </summary>
        public void Finish() => IsFinishing = true;

        /// <summary>
        /// PerformCreate always passes null here, as Android does on a first launch; Android passes
        /// a saved Bundle when it recreates an activity, which this stub never does.
        /// </summary>
        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        // What the Android runtime calls; the phone stand-in drives these.
        internal void PerformCreate() => OnCreate(null);
        internal void PerformStart() => OnStart();
        internal void PerformResume() => OnResume();
        internal void PerformPause() => OnPause();
        internal void PerformStop() => OnStop();
        internal void PerformDestroy() => OnDestroy();
    }
}

namespace Android.Support.V4.App
{
    public class FragmentActivity : Android.App.Activity
    {
    }
}

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.Support.V4.App.FragmentActivity
    {
    }
}

namespace Android.Support.V4.Content
{
    /// <summary>
    /// Has no members here, unlike the support library class, which offers colour, drawable and
    /// permission helpers.
    /// </summary>
    public static class ContextCompat
    {
    }
}

namespace Android.Support.V4.Content.Res
{
    public static class ResourcesCompat
    {
    }
}

namespace Android.Net
{
    public class ConnectivityManager : Java.Lang.Object
    {
    }
}

namespace Android.Net.Wifi
{
    public class WifiInfo : Java.Lang.Object
    {
        public int NetworkId { get; set; } = -1;
    }

    public class WifiConfiguration : Java.Lang.Object
    {
        public int NetworkId { get; set; }

        /// <summary>
        /// As Android gives it: the network name in double quotes.
        /// </summary>
        public string Ssid { get; set; }
    }

    public class WifiManager : Java.Lang.Object
    {
        public WifiInfo ConnectionInfo { get; set; } = new WifiInfo();
        public IList<WifiConfiguration> ConfiguredNetworks { get; } = new List<WifiConfiguration>();
    }
}

namespace Android.Views
{
    /// <summary>
    /// Only these four of Android's gravity values exist here; their numbers match Android's, so
    /// Center equals CenterHorizontal | CenterVertical (1 | 16 = 17).
    /// </summary>
    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        CenterVertical = 16,
        Center = 17
    }

    public class ContextThemeWrapper : Android.Content.ContextWrapper
    {
    }

    public class Window : Java.Lang.Object
    {
        /// <summary>
        /// Null until SetStatusBarColor is called, whereas on Android the window always has a
        /// status bar colour, taken from the theme.
        /// </summary>
        public Android.Graphics.Color? StatusBarColor { get; private set; }

        public void SetStatusBarColor(Android.Graphics.Color color) => StatusBarColor = color;
    }

    public class View : Java.Lang.Object
    {
        public View(Android.Content.Context context)
        {
            Context = context;
        }

        public Android.Content.Context Context { get; }
        public (int left, int top, int right, int bottom) Padding { get; private set; }
        public int BackgroundResource { get; private set; }

        public void SetPadding(int left, int top, int right, int bottom) => Padding = (left, top, right, bottom);
        public void SetBackgroundResource(int resid) => BackgroundResource = resid;
    }

    public class ViewGroup : View
    {
        public ViewGroup(Android.Content.Context context) : base(context)
        {
        }
    }
}

namespace Android.Widget
{
    public class TextView : Android.Views.View
    {
        public TextView(Android.Content.Context context) : base(context)
        {
        }

        public Android.Views.GravityFlags Gravity { get; set; }
    }

    public class EditText : TextView
    {
        public EditText(Android.Content.Context context) : base(context)
        {
        }
    }

    public class Button : TextView
    {
        public Button(Android.Content.Context context) : base(context)
        {
        }
    }

    public class CompoundButton : Button
    {
        private bool _checked;

        public CompoundButton(Android.Content.Context context) : base(context)
        {
        }

        /// <summary>
        /// Setting a new value raises CheckedChange, as a touch on the control does.
        /// </summary>
        public bool Checked
        {
            get => _checked;
            set
            {
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; }
        }
    }

    public class Switch : CompoundButton
    {
        public Switch(Android.Content.Context context) : base(context)
        {
        }

        public int SwitchMinWidth { get; set; }
        public Android.Graphics.Drawables.Drawable ThumbDrawable { get; set; }
        public Android.Graphics.Drawables.Drawable TrackDrawable { get; set; }
    }
}
