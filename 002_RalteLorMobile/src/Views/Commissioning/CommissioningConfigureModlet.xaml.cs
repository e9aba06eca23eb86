/*
 * Lets the user name a found modlet and choose its location during commissioning, using the
 * SearchForWiFiModlet response passed to the constructor. A normal save stores the name and
 * location on this page and hands the page to CommissioningAddDevice. On a rejoin, appearing shows
 * an alert and pushes a loader. It then sends an update through the commissioning service and
 * polls the service until the modlet reports updated or 20 polls pass, routing to thermostat setup
 * or troubleshooting. The _buttonActive flag makes tap handlers ignore taps while one is running.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Views.Home;
using RalteLor.Mobile.Services;
using RalteLor.API.Models.MyModlet.Commissioning.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;
using Syncfusion.XForms;
using System.Linq;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;
using RalteLor.API.Models.MyModlet.Commissioning.Requests;
using System.Threading.Tasks;
using Xamarin.Essentials;
using SearchForWiFiModlet = RalteLor.API.Models.MyModlet.Commissioning.Responses.SearchForWiFiModlet;
using ModletUpdate = RalteLor.API.Models.MyModlet.Commissioning.Requests.ModletUpdate;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningConfigureModlet : ContentPage
    {
        IAppService _appService;
        public SearchForWiFiModlet _searchForWifiModletResponse;
        public string modletName;

        public bool modletUpdated = false;
        /// <summary>
        /// Set true when a handler starts, and cleared at the top of OnAppearing so the buttons
        /// work again when the page reappears.
        /// </summary>
        private bool _buttonActive;

        public CommissioningConfigureModlet(IAppService apps, SearchForWiFiModlet searchForWiFiModlet)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            App.StatusBarService.SetGrayStatusBarColor();
            _appService = apps;
            _searchForWifiModletResponse = searchForWiFiModlet;
            modletNameErrorGrid.IsVisible = false;
        }

        protected override async void OnAppearing()
        {

            _buttonActive = false;
            // Runs on every appearance, so a name typed before navigating away is replaced by the
            // stored name.
            modletNameEntry.Text = _searchForWifiModletResponse.ClientModlet.Name;
            modletName = modletNameEntry.Text;
            // Falls back to the first user location when none has been picked; First throws if
            // UserLocations is empty.
            locationNameLabel.Text = _pickedLocation ?? _searchForWifiModletResponse.UserLocations.First().Name;

            // With a single location there is nothing to choose, so the location row is hidden.
            if (_searchForWifiModletResponse.UserLocations.Count == 1)
            {
                locationStackLayout.IsVisible = false;
            }


            if (_searchForWifiModletResponse.IsRejoin == true)
            {

                // CheckForUpdatedModlet clears showLoader on success, so when the page reappears
                // after the loader is popped the rejoin sequence does not run again.
                if (showLoader)
                {
                    _buttonActive = true;

                    await DisplayAlert("Modlet rejoined", "Your previous settings have been restored!", "Continue");


                    // The loader must be pushed before polling, because CheckForUpdatedModlet
                    // takes the top of the modal stack as the page whose internet notice it
                    // toggles.
                    await Navigation.PushModalAsync(new LoaderPage(true), false);

                    await updateModlet();

                    await CheckForUpdatedModlet();
                }
            }
            else
            {
                base.OnAppearing();
            }
        }

        /// <summary>
        /// Returning true consumes the hardware back button, so the page is left only through its
        /// own buttons.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            //do nothing
            return true;

        }
        public string deviceName { get; set; }
        public string _pickedLocation { get; set; }

        async void PickLocation(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // _buttonActive stays true here and is cleared only when this page appears again.
                await Navigation.PushModalAsync(new CommissioningPickLocation(_searchForWifiModletResponse.UserLocations, _pickedLocation), false);
            }

        }

        public async void SaveMyModlet(object sender, EventArgs e)
        {

            if (!_buttonActive)
            {
                _buttonActive = true;

                // A null or empty name shows the error and re-enables the buttons; a name of only
                // spaces passes this check.
                if (modletNameEntry.Text == null || modletNameEntry.Text == "")
                {
                    modletNameErrorGrid.IsVisible = true;
                    _buttonActive = false;

                }
                else
                {
                    modletName = modletNameEntry.Text;
                    _pickedLocation = locationNameLabel.Text;

                    // Passing this page lets the next page read modletName and _pickedLocation
                    // from its public members.
                    await Navigation.PushModalAsync(new CommissioningAddDevice(_appService, this), false);
                }
            }
        }

        async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Yes replaces the main page with HomeLayout, dropping the whole navigation stack;
                // No re-enables the buttons.
                if (await DisplayAlert("Exit Commissioning", "Are you sure you want to exit commissioning", "Yes", "No"))
                {
                    //go back to homelayout
                    Application.Current.MainPage = new HomeLayout(_appService, null);
                }
                else
                {
                    _buttonActive = false;
                }
            }
        }

        public bool showLoader = true;

        /// <summary>
        /// The request keeps the IDs and MAC addresses from the search response but uses the name
        /// held in modletName.
        /// </summary>
        public async Task updateModlet()
        {
            var modletUpdateRequest = new ModletUpdate();

            modletUpdateRequest.ClientModlet = new ClientModlet(_searchForWifiModletResponse.ModletType)
            {
                ModletId = _searchForWifiModletResponse.ClientModlet.ModletId,
                DongleMacAddress = _searchForWifiModletResponse.ClientModlet.DongleMacAddress,
                Name = modletName,
                MacAddress = _searchForWifiModletResponse.ClientModlet.MacAddress
            };


            int deviceId = 0;

            var userAppliances = _searchForWifiModletResponse.UserAppliances;
            List<ClientAppliance> filteredDevices = new List<ClientAppliance>();

            //get correct device to add to modelt update request
            for (int i = 0; i < _searchForWifiModletResponse.UserAppliances.Count(); i++)
            {
                if (_searchForWifiModletResponse.ClientModlet.MacAddress.Equals(userAppliances[i].AssociatedModlet))
                {
                    if (userAppliances[i].AppliancePLEEndTime != null)
                    {
                        continue;
                    }
                    deviceId = userAppliances[i].Id;
                    break;
                }
                else
                {
                    filteredDevices.Add(userAppliances[i]);
                }


            }


            modletUpdateRequest.ClientDevice = new DeviceViewModel
            {

                DeviceId = deviceId
            };

            modletUpdateRequest.LocationId = (int)_searchForWifiModletResponse.ClientModlet.LocationId;
            modletUpdateRequest.IsRejoin = _searchForWifiModletResponse.IsRejoin;

            await _appService.CommissioningService.UpdateModlet(modletUpdateRequest);

        }

        /// <summary>
        /// Polls by the MAC address of App.CommissionInProgessModlet, not by the MAC in the search
        /// response.
        /// </summary>
        public async Task CheckForUpdatedModlet()
        {
            var checkForUpdatedModletRequest = new API.Models.MyModlet.Commissioning.Requests.CheckForUpdatedModlet
            {
                MacAddress = App.CommissionInProgessModlet.MacAddress
            };

            var checkForUpdatedModletResponse = new API.Models.MyModlet.Commissioning.Responses.CheckForUpdatedModlet();


            var checkforUpdatedModletCounter = 0;

            var loaderPage = Navigation.ModalStack[Navigation.ModalStack.Count - 1];
            do
            {


                checkForUpdatedModletResponse = await _appService.CommissioningService.CheckForUpdatedModlet(checkForUpdatedModletRequest);

                checkforUpdatedModletCounter++;

                // if OS availability changes then update UI
                var connectivity = Connectivity.NetworkAccess;
                // Each poll rechecks network access and shows or hides the loader's internet
                // notice.
                if (connectivity != NetworkAccess.Internet)
                {
                    if (loaderPage is LoaderPage page)
                    {
                        page.EnableCheckInternetNotification();
                    }
                }
                else if (connectivity == NetworkAccess.Internet)
                {
                    if (loaderPage is LoaderPage page)
                    {
                        page.DisableCheckInternetNotification();
                    }
                }

                // With the 2-second wait after each poll and a 20-poll limit, the loop gives up
                // after at least 40 seconds plus request time.
                await Task.Delay(2000);

                // modletUpdated is a field that this method never sets back to false, so once true
                // the loop exits.
                if (checkForUpdatedModletResponse.modletUpdated == true)
                {
                    modletUpdated = true;

                }
            } while (!modletUpdated && checkforUpdatedModletCounter < 20);

            if (!modletUpdated)
            {
                if (loaderPage is LoaderPage page)
                {
                    page.DisableCheckInternetNotification();
                }

                // On timeout the loader stays on the modal stack and troubleshooting opens above
                // it.
                await Navigation.PushModalAsync(new TroubleshootingPages.TroubleshootingQuickQuestion(_appService), false);
            }
            else
            {

                // Cleared before the loader is popped, so the OnAppearing that follows does not
                // restart the rejoin.
                showLoader = false;
                await Navigation.PopModalAsync(false);

                await Navigation.PushModalAsync(new CommissioningAddThermostat1(_appService, App.CommissionInProgessModlet.MacAddress), false);
            }
        }
      
    }
}
