/*
 * Launcher activity that shows the splash layout and then starts MainActivity; NoHistory takes it
 * off the back stack once it is left, so Back does not return to it.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.App;

namespace RalteLor.Mobile.Droid
{
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
    public class Splash : AppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.Splash);
        }

        /// <summary>
        /// MainActivity is launched on every resume, not only on the first create.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            SimulateStartup();
        }

        private void SimulateStartup()
        {
            StartActivity(new Intent(Application.Context, typeof(MainActivity)));
        }
    }
}
