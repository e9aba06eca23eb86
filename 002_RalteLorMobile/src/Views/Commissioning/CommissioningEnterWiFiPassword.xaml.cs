/*
 * Collects the Wi-Fi password for a network chosen earlier in commissioning and walks the device
 * through joining that network. The constructor fills the page from a WiFiViewModel.
 * SubmitPassword then shows a loader and awaits SelectNetwork, SwitchAP and SearchForWifiModlet in
 * that order. The cancel, back and submit handlers share _buttonActive as a tap guard, and
 * OnAppearing clears it. The search ends by pushing either the configure page with the found
 * device or a troubleshooting page.
 */
using System;
using System.Threading.Tasks;
using RalteLor.API.Models.MyModlet.Commissioning.Responses;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningEnterWiFiPassword : ContentPage
    {
        private IAppService _appService;
        public WiFiViewModel _wifiInfo;

        public SearchForWiFiModlet _searchForWifiModletResponse;
        public string _selectNetworkResponse;

        private int retryCounter;
        public bool searchForWifiFailed;
        public bool isPassword = true;
        /// <summary>
        /// Set by the first handler that runs so repeated taps are ignored while an alert,
        /// navigation or the commissioning steps are in progress.
        /// </summary>
        private bool _buttonActive;
        /// <summary>
        /// SubmitPassword does nothing while this is false.
        /// </summary>
        public bool showLoader = true;

        public CommissioningEnterWiFiPassword(IAppService apps, WiFiViewModel item)
        {
            InitializeComponent();

            // Together with OnBackButtonPressed returning true, this leaves the page's own buttons
            // as the only way out.
            NavigationPage.SetHasBackButton(this, false);

            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
            _wifiInfo = item;

            ApName.Text = _wifiInfo.ApName;
            lockImage.IsVisible = _wifiInfo.IsSecured;
            wifiSignalSvg.Source = _wifiInfo.SignalStrength;
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Re-arms the buttons whenever the page shows again, for example after a page pushed
            // from it is popped.
            _buttonActive = false;
        }
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // DisplayAlert returns true when "Yes" is chosen, so only "No" re-enables the
                // buttons.
                var result = await DisplayAlert("Exit Commissioning", "Are you sure you want to exit commissioning?", "Yes", "No");
                if (!result)
                {
                    _buttonActive = false;
                }
                else
                {
                    // Replaces the application's root page with the home layout instead of popping
                    // back through the modal pages.
                    Application.Current.MainPage = new Home.HomeLayout(_appService, null);
                }
            }
        }
        async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // The guard is left set because this page is leaving the stack.
                await Navigation.PopModalAsync(false);
            }
        }

        public async void TogglePasswordVisibility(object sender, EventArgs e)
        {
            if (isPassword)
            {
                // Setting IsPassword to false shows the typed characters, and the label offers the
                // opposite action.
                Password.IsPassword = false;
                isPassword = false;
                ShowPasswordLabel.Text = "Hide Password";
            }
            else
            {
                Password.IsPassword = true;
                isPassword = true;
                ShowPasswordLabel.Text = "Show Password";
            }
        }

        public async void SubmitPassword(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                if (showLoader)
                {
                    // Each step below is awaited, so the network is selected before the access
                    // point switch and the device search.
                    await this.Navigation.PushModalAsync(new Home.LoaderPage(true), false);//Start up loader page.

                    await SelectNetwork();

                    await SwitchAP();

                    await SearchForWifiModlet();
                }
            }
        }

        //Navigate to configure modlet page
        public async Task NavigateToConfigureModlet()
        {
            if (_searchForWifiModletResponse != null)
            {
                await Navigation.PushModalAsync(new CommissioningConfigureModlet(_appService, _searchForWifiModletResponse), false);
            }
        }

        public async Task SelectNetwork()
        {
            var request = new RalteLor.Mobile.Models.Xml.SelectNetwork()
            {
                Client = new RalteLor.Mobile.Models.Xml.Client()
                {
                    Wireless = new RalteLor.Mobile.Models.Xml.Wireless()
                    {
                        Channel = _wifiInfo.Channel,
                        SSID = _wifiInfo.ApName,
                        Security = _wifiInfo.Security,
                        Password = (Password.Text ?? "").Trim(),
                        Wepauth = "",

                    },
                    Ip = new RalteLor.Mobile.Models.Xml.Ip()
                    {
                        IpType = App.CommissionInProgessModlet.Client.Ip.IpType
                    }
                }
            };

            // Repeats the request, with no pause and no count limit, until the service returns a
            // non-null response.
            do
            {
                _selectNetworkResponse = await _appService.CommissioningService.SelectWifiNetwork(request);
            } while (_selectNetworkResponse == null);
        }

        public async Task SwitchAP()
        {
            // The MAC address is upper-cased first, so the check ignores letter case; addresses
            // containing either sequence skip the switch.
            if (!App.CommissionInProgessModlet.MacAddress.ToUpper().Contains("804F58") && !App.CommissionInProgessModlet.MacAddress.ToUpper().Contains("584F80"))
            {
                await _appService.CommissioningService.SwitchAP();
            }
        }

        public async Task SearchForWifiModlet()
        {
            var searchForWifiModletRequest = new RalteLor.API.Models.MyModlet.Commissioning.Requests.SearchForWiFiModlet()
            {
                MacAddress = App.CommissionInProgessModlet.MacAddress
            };

            // Clears the counter and flag so every search starts fresh.
            retryCounter = 0;
            searchForWifiFailed = false;

            SearchForWiFiModlet searchForWifiModletResponse;

            do
            {
                searchForWifiModletResponse = await _appService.CommissioningService.SearchForWifiModlet(searchForWifiModletRequest);

                retryCounter++;

                // The flag is set when the 20th attempt is made, and that attempt also ends the
                // loop.
                if (retryCounter >= 20)
                {
                    searchForWifiFailed = true;
                }

                // With a 2-second wait per attempt, 20 attempts take at least 40 seconds; the wait
                // also runs after a successful attempt.
                await Task.Delay(2000);

            } while (searchForWifiModletResponse.ClientModlet == null && retryCounter < 20);

            if (searchForWifiFailed)
            {
                // A device with internet access gets the question-based troubleshooting page, and
                // one without gets the no-internet page.
                if (Connectivity.NetworkAccess == NetworkAccess.Internet)
                {
                    await Navigation.PushModalAsync(new TroubleshootingPages.TroubleshootingQuickQuestion(_appService), false);
                }
                else
                {
                    await Navigation.PushModalAsync(new TroubleshootingPages.NoInternet(_appService), false);
                }
                return;
            }
            else
            {
                // Stored in the field because NavigateToConfigureModlet reads the field and only
                // navigates when it is non-null.
                _searchForWifiModletResponse = searchForWifiModletResponse;
                await NavigateToConfigureModlet();
            }
        }
    }
}
