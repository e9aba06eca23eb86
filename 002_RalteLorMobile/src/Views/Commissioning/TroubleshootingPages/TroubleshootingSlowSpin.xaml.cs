/*
 * A commissioning troubleshooting page that offers four ways out: back to the previous modal page,
 * on to a ready page, exit to home, or home with the support page. All four handlers share one
 * _buttonActive flag, so only the first tap acts. OnAppearing clears the flag each time the page
 * shows, and a declined exit prompt clears it too.
 */
using System;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Views.Home;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning.TroubleshootingPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TroubleshootingSlowSpin : ContentPage
    {
        private IAppService _appService;
        /// <summary>
        /// Set by whichever handler runs first and left set while its navigation proceeds, so
        /// repeated or competing taps do nothing.
        /// </summary>
        private bool _buttonActive = false;
        public TroubleshootingSlowSpin(IAppService apps)
        {
            InitializeComponent();

            NavigationPage.SetHasBackButton(this, false);
            App.StatusBarService.SetGrayStatusBarColor();
            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clearing here lets the buttons work again when the user returns to this page after
            // navigating away.
            _buttonActive = false;
        }

        private async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // The flag stays set while the prompt is open, so other taps are ignored until it
                // is answered.
                var deleteConfirmed = await DisplayAlert("Exit Commissioning", $"Are you sure you want to exit commissioning?", "Yes", "No");
                if (deleteConfirmed)
                {
                    // Replacing MainPage leaves commissioning entirely instead of popping pages
                    // one by one.
                    Application.Current.MainPage = new HomeLayout(_appService);
                }
                else
                {
                    _buttonActive = false;
                }
            }
        }

        private async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }

        private async void Handle_Okay(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushModalAsync(new CommissioningReady(_appService), false);
            }
        }

        private async void Handle_ContactSupport(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Leaves commissioning like the exit path, but opens home with the support page.
                Application.Current.MainPage = new HomeLayout(_appService, new Mobile.Views.Home.SideNav.SupportPage());
            }
        }
    }
}
