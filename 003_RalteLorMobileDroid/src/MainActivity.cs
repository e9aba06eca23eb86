using Android.App;
using Android.OS;
using RalteLor.Mobile.Views;
using Xamarin.Forms.Platform.Android;

namespace RalteLor.Mobile.Droid
{
    /// <summary>
    /// Hosts the Forms app; Splash starts it, and the status bar service draws on its window.
    /// </summary>
    [Activity(Label = "RalteLor", MainLauncher = false)]
    public class MainActivity : FormsAppCompatActivity
    {
        public static MainActivity Instance { get; private set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Instance = this;

            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            App.ScreenWidth = (int)Xamarin.Forms.Device.Info.ScaledScreenSize.Width;
            App.ScreenHeight = (int)Xamarin.Forms.Device.Info.ScaledScreenSize.Height;

            LoadApplication(new App());
        }
    }
}
