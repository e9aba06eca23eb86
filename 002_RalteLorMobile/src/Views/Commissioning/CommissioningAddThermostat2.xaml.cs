/*
 * Page in the thermostat commissioning flow that passes the app service and MAC address on to the
 * next step. Back pops this modal page, next pushes step three with the same values, and skip asks
 * for confirmation before replacing the app's main page with the home layout. All three handlers
 * share one flag that ignores further taps while a navigation is running.
 */
using System;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningAddThermostat2 : ContentPage
    {
        private IAppService _appService;
        private string _macAddress;
        /// <summary>
        /// Set by the first accepted tap so double taps cannot navigate twice.
        /// </summary>
        private bool _buttonActive;

        public CommissioningAddThermostat2(IAppService apps, string macAddress)
        {
            InitializeComponent();
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
            _macAddress = macAddress;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Cleared here so the buttons work again after step three is popped.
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
                await Navigation.PushModalAsync(new CommissioningAddThermostat3(_appService, _macAddress), false);
            }
        }

        public async void SkipThisStep(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Declining clears the flag so the page stays usable.
                if (await DisplayAlert("Are you sure?", "You will not be able to fully control your window AC until your thermostat remote is set up.", "CONFIRM", "STAY HERE"))
                    Application.Current.MainPage = new HomeLayout(_appService, null);
                else
                    _buttonActive = false;
            }
        }
    }
}
