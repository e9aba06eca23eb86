/*
 * Handles the first page of the thermostat-remote step, with three ways out. The user can go back
 * by closing this modal, go on to CommissioningAddThermostat2 with the same service and MAC
 * address, or confirm an alert and jump to the home layout. The shared _buttonActive flag lets
 * only one of these run per appearance, and OnAppearing clears it so the buttons work again when
 * the user comes back.
 */
using System;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    /// <summary>
    /// First step of pairing a thermostat remote with the modlet whose MAC address it is given.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningAddThermostat1 : ContentPage
    {
        private IAppService _appService;
        private string _macAddress;
        /// <summary>
        /// Set before each navigation starts so that a second tap during the transition does
        /// nothing; it is cleared only in OnAppearing or when the skip alert is declined.
        /// </summary>
        private bool _buttonActive;

        public CommissioningAddThermostat1(IAppService apps, string macAddress)
        {
            InitializeComponent();
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
            _macAddress = macAddress;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // The flag stays true after NextPage pushes the next page, so clearing it here
            // re-enables the buttons when that page is popped and this one shows again.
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
                await Navigation.PushModalAsync(new CommissioningAddThermostat2(_appService, _macAddress), false);
            }
        }

        public async void SkipThisStep(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Confirming replaces the app's main page rather than popping this modal.
                // Declining clears the flag here, because the page never leaves the screen and
                // OnAppearing will not run to do it.
                if (await DisplayAlert("Are you sure?", "You will not be able to fully control your window AC until your thermostat remote is set up.", "CONFIRM", "STAY HERE"))
                    Application.Current.MainPage = new HomeLayout(_appService, null);
                else
                    _buttonActive = false;
            }
        }
    }
}
