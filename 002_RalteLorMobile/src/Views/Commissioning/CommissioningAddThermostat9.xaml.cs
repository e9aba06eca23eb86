/*
 * Shows a commissioning end page with three exits: restart commissioning for the same device, open
 * support, or return home. The hardware back button is blocked. One flag lets only the first
 * button tap act, and appearing again clears it.
 */
using System;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;
using RalteLor.Mobile.Views.Home.SideNav;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningAddThermostat9 : ContentPage
    {
        IAppService _appService = null;
        string _macAddress = string.Empty;
        /// <summary>
        /// The first tap sets this, so repeat taps before navigation finishes do nothing.
        /// </summary>
        bool _buttonActive;

        public CommissioningAddThermostat9(IAppService apps, string mac)
        {
            InitializeComponent();
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
            _macAddress = mac;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _buttonActive = false;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press.
            return true;
        }

        private async void Handle_TryAgain(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Passes the same service and MAC so the retry starts over for this device.
                await Navigation.PushModalAsync(new CommissioningAddThermostat1(_appService, _macAddress), false);
            }
        }

        private async void Handle_ContactSupport(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Replacing MainPage swaps the whole root instead of popping pages.
                Xamarin.Forms.Application.Current.MainPage = new HomeLayout(_appService, new SupportPage());
            }
        }

        private async void Handle_ClosePage(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                Xamarin.Forms.Application.Current.MainPage = new HomeLayout(_appService, null);
            }
        }
    }
}
