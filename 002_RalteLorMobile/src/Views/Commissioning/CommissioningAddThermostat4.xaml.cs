/*
 * A modal commissioning step that passes the app service and the MAC address on to the next page,
 * or goes to the home layout if the user confirms a skip. One shared flag stops the three handlers
 * from starting more than one navigation at a time.
 */
using System;
using System.Runtime.CompilerServices;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningAddThermostat4 : ContentPage
    {
        private IAppService _appService;
        private string _macAddress;

        /// <summary>
        /// Set by whichever handler runs first and cleared in OnAppearing, so extra taps during a
        /// pending navigation are ignored.
        /// </summary>
        private bool _buttonActive;

        public CommissioningAddThermostat4(IAppService apps, string mac)
        {
            InitializeComponent();
            App.StatusBarService.SetGrayStatusBarColor();
            _appService = apps;
            _macAddress = mac;
        }


        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Unlocks the buttons each time the page shows again.
            _buttonActive = false;
        }

        private async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                await Navigation.PopModalAsync(false);
            }
        }

        public async void NextPage(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                await Navigation.PushModalAsync(new CommissioningAddThermostat5(_appService, _macAddress), false);
            }
        }

        public async void SkipThisStep(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                var result = await DisplayAlert("Are you sure?", "You will not be able to fully control your window AC until your thermostat remote is set up.", "CONFIRM", "STAY HERE");

                if (result)
                {
                    // Replacing MainPage leaves the commissioning flow instead of popping back
                    // through it.
                    Application.Current.MainPage = new HomeLayout(_appService, null);
                }
                else
                {
                    // Declining keeps this page, so the lock is released here.
                    _buttonActive = false;
                }
            }
        }
    }
}
