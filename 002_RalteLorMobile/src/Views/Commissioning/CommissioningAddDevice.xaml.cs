/*
 * Lets the user attach the modlet being commissioned to one of their appliances, then sends that
 * update and polls the service until it confirms. The search response, modlet name and picked
 * location all come from the configure-modlet page passed to the constructor. OnAppearing fills
 * the appliance list and labels, PickDevice opens the picker with this page, and SaveDevice
 * resolves the shown name to an id before calling updateModlet and then CheckForUpdatedModlet. The
 * shared _buttonActive flag stops overlapping taps from starting a second action.
 */
using RalteLor.API.Models.MyModlet.Commissioning.Responses;
using RalteLor.API.Models.MyModlet.Commissioning.Requests;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Models;
using RalteLor.Mobile.Views.Home;
using Xamarin.Forms;
using Xamarin.Essentials;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;
using SearchForWiFiModlet = RalteLor.API.Models.MyModlet.Commissioning.Responses.SearchForWiFiModlet;
using ModletUpdate = RalteLor.API.Models.MyModlet.Commissioning.Requests.ModletUpdate;
using DeviceViewModel = RalteLor.API.Models.MyModlet.ViewModels.DeviceViewModel;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningAddDevice : ContentPage
    {
        private IAppService _appService;
        private CommissioningConfigureModlet _commissioningConfigureModlet;
        /// <summary>
        /// Holds the appliances and locations used to fill the list, build the update and look up
        /// the location id.
        /// </summary>
        public SearchForWiFiModlet _searchForWifiModletResponse;
        public string modletName;
        public int _selectedDeviceId;
        /// <summary>
        /// Stays null until the first appearance. After that it keeps the list the picker was
        /// given, with the chosen entry marked IsChecked.
        /// </summary>
        public List<AddDeviceViewModel> userDevices { get; set; }
        /// <summary>
        /// Set once polling confirms the update and never cleared, so a later poll would stop after
        /// its first request.
        /// </summary>
        bool modletUpdated;
        /// <summary>
        /// Cleared after a confirmed update, so later SaveDevice calls do nothing and leave
        /// _buttonActive set.
        /// </summary>
        public bool showLoader = true;
        /// <summary>
        /// Set by each button handler before it awaits anything, so a second tap during that await
        /// is ignored.
        /// </summary>
        bool _buttonActive;
        public CommissioningAddDevice(IAppService apps, CommissioningConfigureModlet commissioningConfigureModlet)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            this._appService = apps;
            this._commissioningConfigureModlet = commissioningConfigureModlet;
            _searchForWifiModletResponse = commissioningConfigureModlet._searchForWifiModletResponse;
            this.modletName = commissioningConfigureModlet.modletName;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Cleared on every appearance so the buttons respond again after the picker or another
            // modal page closes.
            _buttonActive = false;

            // On return from the picker, userDevices is the list it was given; with no entry
            // checked, the labels are left as they are.
            if (userDevices != null && userDevices.Any())
            {
                var device = userDevices.FirstOrDefault(x => x.IsChecked);

                if (device != null)
                {
                    deviceName.Text = device.DeviceName;
                    deviceTypeEntry.Placeholder = device.DeviceType;
                    // An empty brand falls back to the "Brand" hint. Only the exact empty string
                    // triggers this, not whitespace.
                    brandEntry.Placeholder = (device.Brand == "") ? "Brand" : device.Brand;
                    modelEntry.Placeholder = (device.Model == "") ? "Model" : device.Model;
                }

            }
            else
            {
                // Builds the list again whenever it is missing or empty, always from the search
                // response.
                userDevices = _searchForWifiModletResponse.UserAppliances.Select(x => new AddDeviceViewModel
                {
                    DeviceName = x.Name,
                    DeviceType = x.ApplianceTypeName,
                    Brand = x.BrandName,
                    Model = x.ModelName,
                    DeviceId = x.Id
                }).ToList();

                // Shows the first appliance by default. With no appliances the labels stay
                // unchanged, and SaveDevice will find no match.
                if (_searchForWifiModletResponse.UserAppliances.Any())
                {
                    var device = _searchForWifiModletResponse.UserAppliances.First();

                    deviceName.Text = device.Name;
                    deviceTypeEntry.Placeholder = device.ApplianceTypeName;
                    brandEntry.Placeholder = (device.BrandName == "") ? "Brand" : device.BrandName;
                    modelEntry.Placeholder = (device.ModelName == "") ? "Model" : device.ModelName;

                }


            }
        }
        /// <summary>
        /// Returning true marks the hardware back press as handled, so only the cancel button
        /// leaves this step.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
        public async void PickDevice(Object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Passes this page so the picker works on the same userDevices list. _buttonActive
                // stays set until OnAppearing runs again.
                await Navigation.PushModalAsync(new CommissioningPickDevice(_appService, this), false);
            }
        }
        async void CancelButton(Object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                if (await DisplayAlert("Exit Commissioning", "Are you sure you want to exit commissioning", "Yes", "No"))
                {

                    // Replacing the main page drops the whole commissioning stack and returns to
                    // home. _buttonActive stays set.
                    Application.Current.MainPage = new HomeLayout(_appService);
                }
                else
                {
                    _buttonActive = false;
                }
            }

        }

        public async void SaveDevice(Object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                var selectedDeviceId = -1;

                if (userDevices != null && userDevices.Count > 0)
                    selectedDeviceId = userDevices.FirstOrDefault(x => x.DeviceName == deviceName.Text)?.DeviceId ?? -1;

                if (selectedDeviceId != -1)
                {

                    if (showLoader)
                    {
                        // The loader is pushed first so that CheckForUpdatedModlet finds it at the
                        // top of the modal stack.
                        await Navigation.PushModalAsync(new LoaderPage(true));

                        await updateModlet(selectedDeviceId);

                        await CheckForUpdatedModlet();


                    }
                }
                else
                {
                    // With no matching device, the flag is cleared so the user can pick one and
                    // try again.
                    await DisplayAlert("Please select a device.", "", "OK");
                    _buttonActive = false;
                }

            }
        }

        public async Task updateModlet(int selectedDeviceId)
        {

            var modletUpdate = new ModletUpdate();

            modletUpdate.ClientModlet = new ClientModlet(_searchForWifiModletResponse.ModletType)
            {
                DongleMacAddress = _searchForWifiModletResponse.ClientModlet.DongleMacAddress,
                Name = modletName,
                MacAddress = _searchForWifiModletResponse.ClientModlet.MacAddress
            };
            modletUpdate.ClientDevice = new DeviceViewModel()
            {
                DeviceId = selectedDeviceId
            };

            int locationId;
            if (_commissioningConfigureModlet._pickedLocation == null)
            {
                // With no picked location, the location named "default location" is used, compared
                // after trimming and lower-casing. First throws InvalidOperationException when no
                // name matches.
                locationId = _searchForWifiModletResponse.UserLocations.First(x => x.Name.Trim().ToLower() == "default location").Id;
            }
            else
            {
                locationId = _searchForWifiModletResponse.UserLocations.First(x => x.Name.Trim().ToLower() == _commissioningConfigureModlet._pickedLocation.Trim().ToLower()).Id;
            }

            modletUpdate.LocationId = locationId;
            modletUpdate.IsRejoin = false;

            await _appService.CommissioningService.UpdateModlet(modletUpdate);

        }

        public async Task CheckForUpdatedModlet()
        {
            // The MAC address to poll comes from App.CommissionInProgessModlet, not from the
            // search response used to build the update.
            var checkForUpdatedModletRequest = new RalteLor.API.Models.MyModlet.Commissioning.Requests.CheckForUpdatedModlet()
            {
                MacAddress = App.CommissionInProgessModlet.MacAddress
            };

            var checkForUpdatedModletResponse = new RalteLor.API.Models.MyModlet.Commissioning.Responses.CheckForUpdatedModlet();

            int checkForUpdatedModletRetryCounter = 0;
            var modalPages = Navigation.ModalStack;
            // The top modal page is read once, before the loop. It is expected to be the loader
            // pushed by SaveDevice.
            Page currentPage = modalPages[modalPages.Count - 1];

            // Sends at most 20 requests, each followed by a 2000 ms wait, so giving up takes at
            // least 40 seconds. A successful reply is still followed by its delay.
            do
            {
                checkForUpdatedModletResponse = await _appService.CommissioningService.CheckForUpdatedModlet(checkForUpdatedModletRequest);
                checkForUpdatedModletRetryCounter++;

                //Check if the user has a working internet connection
                NetworkAccess accessType = Connectivity.NetworkAccess;
                // After each request the loader's internet notice is shown or hidden to match the
                // current network access.
                if (accessType != NetworkAccess.Internet)
                {
                    if (currentPage is LoaderPage)
                    {
                        LoaderPage tmpPage = (LoaderPage)currentPage;
                        tmpPage.EnableCheckInternetNotification();
                    }
                }
                else if (accessType == NetworkAccess.Internet)
                {
                    if (currentPage is LoaderPage)
                    {
                        LoaderPage tmpPage = (LoaderPage)currentPage;
                        tmpPage.DisableCheckInternetNotification();
                    }
                }

                await Task.Delay(2000);
                if (checkForUpdatedModletResponse.modletUpdated == true)
                {
                    modletUpdated = true;
                }

            } while (!this.modletUpdated && checkForUpdatedModletRetryCounter < 20);

            //Disable the notifications to the user when the function is done
            if (!this.modletUpdated)
            {
                if (currentPage is LoaderPage)
                {
                    LoaderPage tmpPage = (LoaderPage)currentPage;
                    tmpPage.DisableCheckInternetNotification();
                }

                await Navigation.PushModalAsync(new TroubleshootingPages.TroubleshootingQuickQuestion(_appService), false);

            }
            else
            {
                // On success further saves are disabled, and the thermostat step opens with the
                // same MAC address that was polled.
                showLoader = false;
                await Navigation.PushModalAsync(new Mobile.Views.Commissioning.CommissioningAddThermostat1(_appService, App.CommissionInProgessModlet.MacAddress), false);
            }
        }
    }
}
