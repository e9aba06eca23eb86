// Stand-in for the members of Xamarin.Forms.Platform.Android that 003 and its MainActivity use:
// the renderer bases with their native controls, FormsAppCompatActivity and Forms.Init. What these
// do on a phone (platform services, showing pages, lifecycle) is done by AndroidStandIn.Phone.
using System;
using System.ComponentModel;
using Android.Content;
using Android.OS;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }
        public TElement NewElement { get; }
    }

    /// <summary>
    /// What the phone calls on any renderer it creates for an element.
    /// </summary>
    public interface IVisualElementRenderer : IDisposable
    {
        VisualElement Element { get; }
        void SetElement(VisualElement element);
    }

    public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer
        where TElement : VisualElement
    {
        protected VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        void IVisualElementRenderer.SetElement(VisualElement element) => SetElement((TElement)element);

        public void SetElement(TElement element)
        {
            var old = Element;
            if (old != null)
            {
                old.PropertyChanged -= OnElementPropertyChanged;
            }
            Element = element;
            if (element != null)
            {
                element.PropertyChanged += OnElementPropertyChanged;
            }
            OnElementChanged(new ElementChangedEventArgs<TElement>(old, element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && Element != null)
            {
                Element.PropertyChanged -= OnElementPropertyChanged;
            }
            base.Dispose(disposing);
        }
    }

    public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView>
        where TView : View where TNativeView : AView
    {
        protected ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        /// <summary>
        /// Only stores the control; Xamarin.Forms also adds it as a child view of the renderer.
        /// </summary>
        protected void SetNativeControl(TNativeView control) => Control = control;

        protected virtual TNativeView CreateNativeControl() => null;

        protected override void OnElementChanged(ElementChangedEventArgs<TView> e)
        {
            base.OnElementChanged(e);
            // In Xamarin.Forms each renderer creates its own control in OnElementChanged; this
            // base does not do it for them.
            if (e.NewElement != null && Control == null)
            {
                SetNativeControl(CreateNativeControl());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Control?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public class FormsEditText : global::Android.Widget.EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    /// <summary>
    /// The native switch follows IsToggled; a touch on it toggles it.
    /// </summary>
    public class SwitchRenderer : ViewRenderer<Switch, global::Android.Widget.Switch>
    {
        public SwitchRenderer(Context context) : base(context)
        {
        }

        protected override global::Android.Widget.Switch CreateNativeControl() => new global::Android.Widget.Switch(Context);

        protected override void OnElementChanged(ElementChangedEventArgs<Switch> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                Control.Checked = e.NewElement.IsToggled;
            }
        }

        /// <summary>
        /// Changes made on the native switch are not written back to IsToggled here, unlike
        /// Xamarin.Forms.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Switch.IsToggledProperty.PropertyName && Control != null)
            {
                Control.Checked = Element.IsToggled;
            }
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override FormsEditText CreateNativeControl() => new FormsEditText(Context);
    }

    public class DatePickerRenderer : ViewRenderer<DatePicker, global::Android.Widget.EditText>
    {
        public DatePickerRenderer(Context context) : base(context)
        {
        }

        protected override global::Android.Widget.EditText CreateNativeControl() => new global::Android.Widget.EditText(Context);
    }

    public class PickerRenderer : ViewRenderer<Picker, global::Android.Widget.EditText>
    {
        public PickerRenderer(Context context) : base(context)
        {
        }

        protected override global::Android.Widget.EditText CreateNativeControl() => new global::Android.Widget.EditText(Context);
    }

    public static class ColorExtensions
    {
        public static global::Android.Graphics.Color ToAndroid(this Color self) => new global::Android.Graphics.Color(
            (byte)Math.Round(255 * self.R), (byte)Math.Round(255 * self.G), (byte)Math.Round(255 * self.B), (byte)Math.Round(255 * self.A));
    }

    /// <summary>
    /// The activity that hosts a Forms application: LoadApplication shows it on the phone, and the
    /// activity's lifecycle starts, sleeps and resumes it.
    /// </summary>
    public class FormsAppCompatActivity : global::Android.Support.V7.App.AppCompatActivity
    {
        private Application _application;
        private bool _started;
        private bool _paused;

        protected void LoadApplication(Application application)
        {
            _application = application ?? throw new ArgumentNullException(nameof(application));
            AndroidStandIn.Phone.Current.LoadApplication(this, application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!_started && _application != null)
            {
                _started = true;
                _application.SendStart();
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
            _paused = true;
            _application?.SendSleep();
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_paused)
            {
                _paused = false;
                _application?.SendResume();
            }
        }
    }
}

namespace Xamarin.Forms
{
    /// <summary>
    /// Names the renderer the phone makes for elements of a type (and its subtypes).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : Attribute
    {
        /// <summary>
        /// Both types are ignored here; in Xamarin.Forms the attribute keeps them so the matching
        /// renderer can be found.
        /// </summary>
        public ExportRendererAttribute(Type handler, Type target)
        {
        }
    }

    public static class Forms
    {
        public static bool IsInitialized { get; private set; }
        public static Context Context { get; private set; }

        /// <summary>
        /// Installs the phone's platform services; must run before any page or application is made.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            Context = activity;
            AndroidStandIn.Phone.Current.InitForms();
            IsInitialized = true;
        }
    }
}
