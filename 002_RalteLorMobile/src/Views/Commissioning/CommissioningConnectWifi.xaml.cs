/*
 * Commissioning page that polls the commissioning service's GetMacAddress once a second until it
 * returns a Network, then stores it in App.CommissionInProgessModlet and pushes the network
 * selection page. While polling, it warns the user to join the modlet WiFi if the SSID lacks
 * "modletBN_" or the phone has internet access. checkForWifiModlet, set when the page appears and
 * cleared when it disappears, ends the loop. _buttonActive lets only the first navigation tap act
 * until the page appears again.
 */
using RalteLor.Mobile.Services;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using RalteLor.Mobile.Models.Xml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningConnectWifi : ContentPage
    {
        IAppService _appService;
        public static Network _ModletInfo { get; set; }
        bool checkForWifiModlet = false;
        /// <summary>
        /// Shared guard for all navigation handlers; set on the first tap or on success.
        /// </summary>
        bool _buttonActive = false;
        public CommissioningConnectWifi(IAppService apps)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);

            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
        }

        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // Reset so the buttons work again after returning from a pushed page.
            _buttonActive = false;
            
            checkForWifiModlet = true;
            await CheckForModletConnection();
        }

        protected override void OnDisappearing()
        {
            checkForWifiModlet = false;
            base.OnDisappearing();
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true swallows the hardware back button, so the page is left only through
            // its own buttons.
            return true;
        }

         private async void BackButton(object sender, System.EventArgs e)
        {
            if(!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }

        private async void CancelButton(object sender, System.EventArgs e)
        {
            if(!_buttonActive)
            {
                _buttonActive = true;
                Application.Current.MainPage = new Home.HomeLayout(_appService, null);
            }
        }

        private async void ShowMeHow(object sender, System.EventArgs e)
        {
            if(!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushModalAsync(new CommissioningShowMeHow(), false);
            }
        }

        public async Task CheckForModletConnection()
        {
            int retryCounter = 0;
            Network response;
            do
            {
                response = await _appService.CommissioningService.GetMacAddress();
                await Task.Delay(1000);
                // The counter is incremented after this check, so the first check fires on the
                // eleventh pass. After an alert it resets to 0, then becomes 1, so the next check
                // comes ten passes later. With no alert the counter runs past 10 and the check
                // never fires again.
                if (retryCounter == 10)
                {
                    var wifiCheck = App.NetworkStateService.GetWifiSSID();
                    var networkAccess = Connectivity.NetworkAccess;
                    if (checkForWifiModlet == true)
                    {
                        if (wifiCheck.Contains("modletBN_") == false || networkAccess == NetworkAccess.Internet)
                        {
                            await DisplayAlert("Check Your Connection", "Please connect to your modlet WiFi.", "Ok");
                            retryCounter = 0;
                        }
                    }
                }
                retryCounter = retryCounter + 1;
            } while (response == null && checkForWifiModlet == true);

            // The loop also ends when the page disappears, so the response is checked again
            // together with the flag.
            if(response != null && checkForWifiModlet == true)
            {
                //prevent multiple back button presses from messing up commissioning process (but not preventing the process from continuing)
                _buttonActive = true;
                App.CommissionInProgessModlet = response;
                checkForWifiModlet = false;
                await Navigation.PushModalAsync(new CommissioningSelectNetwork(_appService), false);
            }
        }
    }
}
