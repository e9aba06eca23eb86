using Android.OS;
using Android.Views;
using Java.Lang;
using RalteLor.Mobile.DependencyServices;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

namespace RalteLor.Mobile.Droid.DependencyServices
{
    /// <summary>
    /// Every setter needs MainActivity.Instance and its Window to exist. The colour stays until
    /// another setter runs.
    /// </summary>
    public class StatusBarDependencyService : IStatusBarService
    {
        /// <summary>
        /// Displays The Status bar WITH Default Status bar color of Green
        /// </summary>
        public void SetDefaultStatusBarColor()
        {
            // Six-digit hex has no alpha part, so the colour is fully opaque.
            MainActivity.Instance.Window.SetStatusBarColor(Color.FromHex("#7bad37").ToAndroid());
        }
       
        /// <summary>
        /// Displays The Status bar WITH BLue color for the Reward Pages
        /// </summary>
        public void SetRewardsPageStatusBarColor()
        {
            MainActivity.Instance.Window.SetStatusBarColor(Color.FromHex("#047bab").ToAndroid());
        }
        /// <summary>
        /// Displays The Status bar WITH Gray Status bar color
        /// </summary>
        public void SetGrayStatusBarColor()
        {
            MainActivity.Instance.Window.SetStatusBarColor(Color.FromHex("#6e6e6e").ToAndroid());
        }
    }
}
