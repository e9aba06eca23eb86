/*
 * Modal commissioning step that lets the user go back, go on to the next step with the same
 * service and MAC string, or skip after confirming. One flag blocks repeated taps: each handler
 * sets it before acting, and it is cleared when the page appears or the skip dialog is declined.
 */
using System;
using RalteLor.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningAddThermostat3 : ContentPage
    {
        private IAppService _appService;
        private string _macAddress;
        /// <summary>
        /// Once set, all three handlers ignore taps until OnAppearing or a declined skip clears it.
        /// </summary>
        private bool _buttonActive;

        public CommissioningAddThermostat3(IAppService apps, string mac)
        {
            InitializeComponent();

            App.StatusBarService.SetGrayStatusBarColor();

            this._appService = apps;
            this._macAddress = mac;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Clearing here re-enables the buttons when this page shows again, for example after
            // the next step is popped.
            _buttonActive = false;
        }

        ///////////
        // Buttons
        ///////////

        async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                await Navigation.PopModalAsync(false);
            }
        }

        public async void NextPage(Object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                await Navigation.PushModalAsync(new CommissioningAddThermostat4(_appService, _macAddress), false);
            }
        }

        public async void SkipThisStep(Object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                if (await DisplayAlert("Are you sure?", "You will not be able to fully control your window AC until your thermostat remote is set up.", "CONFIRM", "STAY HERE"))
                {
                    // Replaces the root page instead of popping modals, and the flag stays set.
                    Application.Current.MainPage = new Home.HomeLayout(_appService, null);
                }
                else
                {
                    // The page stays on screen and OnAppearing will not fire, so the buttons must
                    // be re-enabled here.
                    _buttonActive = false;
                }
            }
        }
    }
}
