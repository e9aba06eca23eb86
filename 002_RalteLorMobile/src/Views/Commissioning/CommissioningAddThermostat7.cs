/*
 * Runs a thermostat-pairing step for one modlet MAC address when the page appears. It starts a
 * thermostat search, retrying up to three times a second apart. If the search started, it waits,
 * shows a loader, polls for a joined thermostat up to twenty times two seconds apart, and then
 * sends a stop command. It then pushes CommissioningAddThermostat8 if a thermostat joined, or
 * CommissioningAddThermostat9 otherwise, including when the search never started. _buttonActive
 * guards navigation and the skip dialog against double triggering, and _pageIsActive, cleared on
 * skip, ends both loops early.
 */
using System;
using System.Threading.Tasks;
using RalteLor.API.Models.Common.Responses;
using Requests = RalteLor.API.Models.MyModlet.Commissioning.Requests;
using Responses = RalteLor.API.Models.MyModlet.Commissioning.Responses;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningAddThermostat7 : ContentPage
    {
        private IAppService _appService;

        private string _macAddress;

        /// <summary>
        /// Set to true only by StartThermostatSearch and never reset here, so it records whether
        /// any start request succeeded.
        /// </summary>
        private bool startedThermostatSearch = false;
        private bool thermostatJoined = false;

        private bool _buttonActive = false;

        private bool showLoader = true;

        public CommissioningAddThermostat7(IAppService apps, string mac)
        {
            InitializeComponent();
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
            _macAddress = mac;
        }

        /// <summary>
        /// Both polling loops check this on every pass, so clearing it makes them stop after their
        /// current request and delay.
        /// </summary>
        private bool _pageIsActive = true;

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // Cleared on every appearance so that navigation can fire again when the page is shown
            // again, for example after a pushed modal is popped.
            _buttonActive = false;

            if (showLoader)
            {
                await StartThermostatSearch();

                if (startedThermostatSearch)
                {
                    await CheckForJoinedThermostat();
                    await StopThermostatSearch();

                    if (!_buttonActive)
                    {
                        _buttonActive = true;

                        // Reached only after StopThermostatSearch has been awaited, so the stop
                        // command is sent before the next page opens.
                        if (thermostatJoined)
                            await Navigation.PushModalAsync(new CommissioningAddThermostat8(_appService));
                        else
                            await Navigation.PushModalAsync(new CommissioningAddThermostat9(_appService, _macAddress));
                    }
                }
                else if (!_buttonActive)
                {
                    _buttonActive = true;
                    await Navigation.PushModalAsync(new CommissioningAddThermostat9(_appService, _macAddress));
                }
            }
        }

        /// <summary>
        /// Returning true consumes the hardware back button, so the only way off this page apart
        /// from the automatic navigation is SkipThisStep.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        public async void SkipThisStep(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                // DisplayAlert returns true for the accept button ("CONFIRM") and false for the
                // cancel button ("STAY HERE").
                var response = await DisplayAlert("Are you sure?", "You will not be able to fully control your window AC until your thermostat remote is set up. Stopping now may prevent your remote from connecting properly.", "CONFIRM", "STAY HERE");
                if (response)
                {
                    // The search loops in OnAppearing may still be awaiting, and this stops them
                    // at their next condition check before the app switches to HomeLayout.
                    _pageIsActive = false;
                    Application.Current.MainPage = new HomeLayout(_appService, null);
                }
                else
                {
                    // Choosing to stay re-enables the skip button and the pending navigation in
                    // OnAppearing.
                    _buttonActive = false;
                }
            }
        }

		/// <summary>
        /// Method to send the Start Thermostat Search to begin the query of the thermostats on the modlet.
        /// </summary>
        public async Task StartThermostatSearch()
        {
            var startThermostatSearchRequest = new Requests.StartThermostatSearch
            {
                MacAddress = _macAddress
            };
            var startThermostatSearchResponse = new Responses.StartThermostatSearch();

            // With the limit of 3, a failing service gets three requests and about three seconds
            // of delay. The one-second delay also runs after a successful request.
            int startThermostatSearchRetryCounter = 0;

            do
            {
                startThermostatSearchResponse = await _appService.CommissioningService.StartThermostatSearch(startThermostatSearchRequest);
                startThermostatSearchRetryCounter++;

                if (!startThermostatSearchResponse.status.IsError)
                {
                    startedThermostatSearch = true;
                }

                await Task.Delay(1000);
            } while (startedThermostatSearch == false && (startThermostatSearchRetryCounter < 3 && _pageIsActive));
        }

		/// <summary>
        /// Function to send the Check For Joined request until the thermostat associates itself with the modlet or the function times out.
        /// </summary>
        public async Task CheckForJoinedThermostat()
        {
            // The four-second wait happens before the loader modal is pushed on top of this page.
            await Task.Delay(4000);
            await Navigation.PushModalAsync(new LoaderPage(false));

            var checkForJoinedThermostatRequest = new Requests.CheckForJoinedThermostat
            {
                MacAddress = _macAddress
            };
            var checkForJoinedThermostatResponse = new Responses.CheckForJoinedThermostat();

            int checkForJoinedThermostatCounter = 0;
            // Reset before polling so that an earlier joined result cannot carry into this run.
            thermostatJoined = false;

            do
            {
                checkForJoinedThermostatResponse = await _appService.CommissioningService.CheckForJoinedThermostat(checkForJoinedThermostatRequest);
                checkForJoinedThermostatCounter++;

                // The last ModalStack entry is the topmost modal. The internet notice is toggled
                // only while that page is a LoaderPage, so nothing changes if another modal covers
                // it.
                var topModalPage = this.Navigation.ModalStack[this.Navigation.ModalStack.Count - 1];
                var networkAccess = Connectivity.NetworkAccess;

                if (networkAccess != NetworkAccess.Internet)
                {
                    if (topModalPage is LoaderPage lp)
                        lp.EnableCheckInternetNotification();
                }
                else if (networkAccess == NetworkAccess.Internet)
                {
                    if (topModalPage is LoaderPage lp2)
                        lp2.DisableCheckInternetNotification();
                }

                if (checkForJoinedThermostatResponse.ThermostatJoined)
                {
                    thermostatJoined = true;
                }

                // At 20 polls with two-second delays, a thermostat that never joins costs about 40
                // seconds plus request time.
                await Task.Delay(2000);
            } while (thermostatJoined == false && (checkForJoinedThermostatCounter < 20 && _pageIsActive));
        }

		/// <summary>
        /// Method to send the Stop Thermostat Search command.
        /// </summary>
        public async Task StopThermostatSearch()
        {
            var stopThermostatSearchRequest = new Requests.StopThermostatSearch
            {
                MacAddress = _macAddress
            };

            // The response is not examined, and the stop command is sent once with no retry.
            var stopThermostatSearchResponse = await _appService.CommissioningService.StopThermostatSearch(stopThermostatSearchRequest);
        }
    }
}
