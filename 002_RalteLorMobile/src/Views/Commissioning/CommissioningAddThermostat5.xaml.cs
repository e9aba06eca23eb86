using System;
using RalteLor.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningAddThermostat5 : ContentPage
    {
        private IAppService _appService;
        private string _macAddress;
        private bool _buttonActive;
        public CommissioningAddThermostat5(IAppService apps, string mac)
        {
            InitializeComponent();
            App.StatusBarService.SetGrayStatusBarColor();
            _appService = apps;
            _macAddress = mac;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Reset on every appearance so the buttons work again when a later step pops back to
            // this page; without it, the flag set before navigating away would leave every button
            // dead.
            _buttonActive = false;
        }

        private async void BackButton(System.Object sender, System.EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }

        public async void NextPage(System.Object sender, System.EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // The "I AM READY" button and its label both call this; the flag stops both firing
                // a double push.
                await Navigation.PushModalAsync(new CommissioningAddThermostat7(_appService, _macAddress), false);
            }
        }

        public async void SkipThisStep(System.Object sender, System.EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Set before the alert so a second tap can't open another one while it is showing.
                if (await DisplayAlert("Are you sure?", "You will not be able to fully control your window AC until your thermostat remote is set up.", "CONFIRM", "STAY HERE"))
                {
                    Application.Current.MainPage = new Home.HomeLayout(_appService, null);
                }
                else
                {
                    // Cancelling keeps the user here, so the buttons are unlocked again.
                    _buttonActive = false;
                }
            }
        }
    }
}
