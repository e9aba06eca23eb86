/*
 * Android renderers that restyle Xamarin.Forms controls. Two switch renderers set a minimum width
 * and custom thumb and track drawables, and each copies the native checked state back into the
 * Forms element. They detach that handler before disposal. The entry, date picker and picker
 * renderers share one treatment: horizontal padding, vertical centring and a bordered background
 * drawable.
 */
using Android.Content;
using Android.Support.V4.Content;
using Android.Support.V4.Content.Res;
using Android.Widget;
using RalteLor.Mobile.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace RalteLor.Mobile.Droid.ViewHelpers
{
    class CustomSwitchRenderer : SwitchRenderer
    {
        public CustomSwitchRenderer(Context context) : base(context)
        {

        }

        /// <summary>
        /// Styling runs after the base call, because the base creates the native Control that the
        /// styling changes.
        /// </summary>
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Switch> e)
        {
            base.OnElementChanged(e);

            // This runs before the null check, but UpdateSwitchAppearance checks Control itself,
            // so it is skipped when no native control exists.
            UpdateSwitchAppearance();
            
            if (Control != null)
            {
                Control.CheckedChange += OnCheckedChange;
            }
        }

        /// <summary>
        /// Pushes the native switch's checked state into the Forms element. Both objects are
        /// checked, because a check-change event can arrive when either of them is absent.
        /// </summary>
        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (Element != null && Control != null)
            {
                Element.IsToggled = Control.Checked;
            }
        }

        private void UpdateSwitchAppearance()
        {
            if (Control != null)
            {
                // At 88 the minimum width is wider than the mini variant's 64; the thumb and track
                // drawables set here define the switch's look.
                Control.SwitchMinWidth = 88;
                Control.ThumbDrawable = Context.GetDrawable(Resource.Drawable.border_switch_thumb);
                Control.TrackDrawable = Context.GetDrawable(Resource.Drawable.border_switch_track);
            }
        }

        /// <summary>
        /// The handler is removed before base disposal, while Control can still be reached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (Control != null)
            {
                Control.CheckedChange -= OnCheckedChange;
            }

            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Same behaviour as CustomSwitchRenderer, but with a 64 minimum width and mini thumb and track
    /// drawables.
    /// </summary>
    class CustomSwitchMiniRenderer : SwitchRenderer
    {
        public CustomSwitchMiniRenderer(Context context) : base(context)
        {

        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Switch> e)
        {
            base.OnElementChanged(e);

            // Here both the styling and the subscription sit inside the null check, so nothing
            // happens when no native control exists.
            if (Control != null)
            {
                UpdateSwitchAppearance();
                Control.CheckedChange += OnCheckedChange;
            }
        }

        private void OnCheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (Element != null && Control != null)
            {
                Element.IsToggled = Control.Checked;
            }
        }

        private void UpdateSwitchAppearance()
        {
            if (Control != null)
            {
                Control.SwitchMinWidth = 64;
                Control.ThumbDrawable = Context.GetDrawable(Resource.Drawable.border_switch_mini_thumb);
                Control.TrackDrawable = Context.GetDrawable(Resource.Drawable.border_switch_mini_track);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (Control != null)
            {
                Control.CheckedChange -= OnCheckedChange;
            }

            base.Dispose(disposing);
        }
    }

    public class CustomEntryRenderer : EntryRenderer
    {
        public CustomEntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // The padding of 32 on the left and right, with 0 on the top and bottom, plus
                // vertical centring, keeps text off the border drawable's edges at any height.
                Control.SetPadding(32, 0, 32, 0);
                Control.Gravity = global::Android.Views.GravityFlags.CenterVertical;
                Control.SetBackgroundResource(Resource.Drawable.border_input);
            }
        }
    }

    /// <summary>
    /// Gives date pickers the same padding, gravity and border as entries.
    /// </summary>
    public class CustomDatePickerRenderer : DatePickerRenderer
    {
        public CustomDatePickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control.SetPadding(32, 0, 32, 0);
                Control.Gravity = global::Android.Views.GravityFlags.CenterVertical;
                Control.SetBackgroundResource(Resource.Drawable.border_input);
            }
        }
    }

    /// <summary>
    /// Gives pickers the same padding, gravity and border as entries.
    /// </summary>
    public class CustomPickerRenderer : PickerRenderer
    {
        public CustomPickerRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Picker> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                Control.SetPadding(32, 0, 32, 0);
                Control.Gravity = global::Android.Views.GravityFlags.CenterVertical;
                Control.SetBackgroundResource(Resource.Drawable.border_input);
            }
        }
    }
}
