/*
 * Shows a commissioning troubleshooting question asking how fast the device is spinning, and sends
 * the user to the matching troubleshooting page, back, out of commissioning or to support. One
 * flag lets only the first tap act; handlers that navigate leave it set until OnAppearing clears
 * it.
 */
using System;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;
using RalteLor.Mobile.Views.Home.SideNav;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning.TroubleshootingPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TroubleshootingSlowSpinQuestion : ContentPage
    {
        #region Fields
        private IAppService _appService;

        /// <summary>
        /// Double-tap guard: set by whichever handler runs first and cleared in OnAppearing, so
        /// later taps are ignored while navigation is under way.
        /// </summary>
        private bool _buttonActive;
        #endregion
        public TroubleshootingSlowSpinQuestion(IAppService apps)
        {
            InitializeComponent();

            //remove the back button arrow
            NavigationPage.SetHasBackButton(this, false);

            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Navigation handlers leave the flag true, so when a modal pushed from here is popped
            // and this page reappears, this reset makes the buttons work again.
            _buttonActive = false;
        }

        #region Gesture Handlers
        private async void CancelButton(object sender, EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;
                // The flag stays set while the alert is open, so other buttons are ignored until
                // the user answers.
                bool yes = await DisplayAlert("Exit Commissioning", "Are you sure you want to exit commissioning?", "Yes", "No");
                if (yes)
                {
                    Application.Current.MainPage = new HomeLayout(_appService, null);
                }
                else
                {
                    // Choosing No keeps this page visible without OnAppearing running again, so
                    // the flag must be cleared here.
                    _buttonActive = false;
                }
            }
        }

        private async void BackButton(object sender, EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }


        private async void Handle_ModletFastSpinning(object sender, EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;
                await Navigation.PushModalAsync(new TroubleshootingFastSpin(_appService), false);
            }
        }

        private async void Handle_ModletSlowSpinning(object sender, EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;
                await Navigation.PushModalAsync(new TroubleshootingSlowSpin(_appService), false);
            }
        }

        private async void Handle_ContactSupport(object sender, EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;
                // Like leaving commissioning, this replaces the whole main page, but HomeLayout is
                // given a SupportPage.
                Application.Current.MainPage = new HomeLayout(_appService, new SupportPage());
            }
        }

        #endregion
    }
}
