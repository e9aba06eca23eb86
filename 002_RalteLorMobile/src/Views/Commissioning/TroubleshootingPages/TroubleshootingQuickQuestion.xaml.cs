/*
 * Asks during commissioning troubleshooting whether the device is spinning, and each answer opens
 * a matching follow-up page modally or swaps the app's main page for the home layout. A shared
 * _buttonActive flag lets only one tap through at a time: every handler sets it first, and it is
 * cleared when the page reappears or the exit prompt is declined.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;
using RalteLor.Mobile.Views.Home.SideNav;

namespace RalteLor.Mobile.Views.Commissioning.TroubleshootingPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TroubleshootingQuickQuestion : ContentPage
    {
        IAppService _appService;
        /// <summary>
        /// True once a tap has been accepted; all later taps are ignored until this is cleared.
        /// </summary>
        bool _buttonActive;

        public TroubleshootingQuickQuestion(IAppService apps)
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);

            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Clearing it here re-enables the buttons when the page shows again, such as after a
            // pushed modal page is closed.
            _buttonActive = false;
        }

        private async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                // Set before the await so taps made while the alert is open are ignored.
                _buttonActive = true;
                var confirm = await DisplayAlert("Exit Commissioning", "Are you sure you want to exit commissioning?", "Yes", "No");
                if (confirm)
                {
                    Application.Current.MainPage = new HomeLayout(_appService, null);
                }
                else
                {
                    // Only a declined exit unlocks the buttons; accepting replaces this page, so
                    // they stay locked.
                    _buttonActive = false;
                }
            }
        }

        private async void Handle_ModletSpinning(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // The flag stays set while the modal page is open and is cleared by OnAppearing
                // when this page shows again.
                await Navigation.PushModalAsync(new TroubleshootingSlowSpinQuestion(_appService), false);
            }
        }

        private async void Handle_ModletNotSpinning(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushModalAsync(new TroubleshootingNoSpin(_appService), false);
            }
        }

        private async void Handle_ContactSupport(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Swaps out the whole main page, so the flag is never reset here.
                Application.Current.MainPage = new HomeLayout(_appService, new SupportPage());
            }
        }
    }
}
