/*
 * Shows the home tab's device list: an observable collection bound to a list view is refilled from
 * the app service whenever the tab appears or the user pulls down to refresh. Pull-to-refresh sets
 * the update flags on the device, schedule and demand-response services and then reloads. Tapping
 * a row opens an offline page or device settings, depending on the paired hardware's state. The
 * set-temperature control checks for a current demand-response event first. Three tap-guard flags
 * block repeat taps until OnAppearing clears them, and SaveState switches a device on or off and
 * reports failures.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using RalteLor.API.Models.Common.Errors;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Views.Commissioning;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DevicesPage : HomeTabsInterface
    {
        /// <summary>
        /// True only during a pull-to-refresh cycle; it keeps the full-page spinner hidden because
        /// the list view shows its own, and OnTabAppearing clears it when the reload finishes.
        /// </summary>
        private bool _isDragDownRefresh;
        /// <summary>
        /// Tap guards that block a second tap while a navigation is under way; they are cleared in
        /// OnAppearing, when this page is shown again.
        /// </summary>
        private bool _addButtonActive;
        private bool _itemTappedActive;
        private bool _setTempTappedActive;

        // Property Observableobject.
        public ObservableCollection<DeviceViewModel> Items { get; set; }


        #region Constructor

        public DevicesPage()
        {
            InitializeComponent();

            // Adding add (+) button to toolbar in view.
            this.ToolbarItems.Add(new ToolbarItem("add", "icon_add_white", Handle_AddTapped, ToolbarItemOrder.Default, 0));

            // The "h:mm tt" format gives a 12-hour time with no leading zero, e.g. "Last updated:
            // 2:05 PM".
            LastUpdatedLabel.Text = "Last updated: " + DateTime.Now.ToString("h:mm tt");

            this.Items = new ObservableCollection<DeviceViewModel>();

            // The collection is bound once, so the later Clear and Add calls update the list
            // without reassigning ItemsSource.
            MyListView.ItemsSource = Items;

            // Used to refresh
            MyListView.RefreshCommand = new Command(() =>
            {
                // Must be set before OnTabAppearing runs so that it skips the full-page spinner.
                _isDragDownRefresh = true;

                // App Requesting For Data From Internet.

                AppService.DeviceService.DevicesNeedUpdating = true;
                AppService.DeviceService.SmartACsNeedUpdating = true;
                AppService.ScheduleService.SchedulesNeedUpdating = true;
                AppService.DemandResponseService.DRNeedUpdating = true;

                // OnTabAppearing is async void, so this command returns at its first await;
                // IsRefreshing and the refresh flag are reset at the end of that method.
                OnTabAppearing();
            });
        }

        #endregion

        // Called when page appears (when tab is refreshed or application resume from suspend)
        // Do not remove!
        public override async void OnTabAppearing()
        {
            base.OnTabAppearing();

            // If we are loading on first load, show the loading spinner. Otherwise, the drag down will have its own loader.
            if (!_isDragDownRefresh)
            {
                LoadingSpinner.IsVisible = true;
            }

            // If any of these three services is null, the list is left as it was, but the spinner
            // and refresh indicator below are still cleared.
            if (AppService?.DeviceService != null
                && AppService?.ScheduleService != null
                && AppService?.EnergyUsageService != null)
            {
                // If we do need to update, we need to update the date stamp
                if (AppService.DeviceService.DevicesNeedUpdating 
                    || AppService.DeviceService.SmartACsNeedUpdating
                    || AppService.ScheduleService.SchedulesNeedUpdating
                    || AppService.EnergyUsageService.EnergyUsageNeedsUpdating)
                {
                    // The timestamp moves only when at least one flag reports stale data; a reload
                    // with every flag false keeps the old time.
                    LastUpdatedLabel.Text = "Last updated: " + DateTime.Now.ToString("h:mm tt");
                }

                // A null result is treated as a load failure: the current items stay on screen and
                // an alert is shown. An empty, non-null result empties the list.
                var deviceViewModels = await AppService.GetDeviceViewModels(this);

                if (deviceViewModels != null)
                {
                    // The existing collection is cleared and refilled in place, so the ListView
                    // binding stays attached.
                    Items.Clear();
                    foreach (var deviceViewModel in deviceViewModels)
                    {
                        Items.Add(deviceViewModel);
                    }
                    
                }
                else
                {
                    // Error
                    await DisplayAlert("Error", "Unable to load devices. Try checking your internet connection and then swipe down to refresh the page.", "OK");
                }

                // No Devices Label
                if (Items.Count < 1)
                {
                    // The label also appears when a load failed and the list was already empty.
                    NoDevicesLabel.IsVisible = true;
                }
                else
                {
                    NoDevicesLabel.IsVisible = false;
                }
            }

            // Hide Loader
            LoadingSpinner.IsVisible = false;
            MyListView.IsRefreshing = false;
            _isDragDownRefresh = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Re-arms all three tap guards whenever this page appears again, for example after
            // returning from a pushed page.
            this._addButtonActive = false;
            this._itemTappedActive = false;
            this._setTempTappedActive = false;
        }

        #region Event Handler

        public async void Handle_AddTapped()
        {
            if (!_addButtonActive)
            {
                _addButtonActive = true;
                // The app's main page is replaced rather than a page being pushed, so this guard
                // stays set until this page appears again.
                Application.Current.MainPage = new NavigationPage(new CommissioningReady(this.AppService));
            }
        }

        public async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!_itemTappedActive)
            {
                _itemTappedActive = true;
                if (e.Item != null)
                {
                    var device = e.Item as DeviceViewModel;

                    if (device != null)
                    {
                        // The checks run in order: no modlet, then modlet not OTA, then a present
                        // but offline thermostat. Only a device that passes all three opens
                        // settings. For example, a device whose modlet has IsOTA false and whose
                        // thermostat is also offline gets the ModletOffline page.
                        if (device.smartACVM?.Modlet == null)
                        {
                            await Navigation.PushAsync(new OfflinePage(AppService, device, OfflinePage.OfflineTypes.NoModlet));
                        }
                        else if (device.smartACVM.Modlet.IsOTA == false)
                        {
                            await Navigation.PushAsync(new OfflinePage(AppService, device, OfflinePage.OfflineTypes.ModletOffline));
                        }
                        else if (device.smartACVM.Thermostat != null && device.ThermostatIsOffline)
                        {
                            await Navigation.PushAsync(new OfflinePage(AppService, device, OfflinePage.OfflineTypes.ThermostatOffline));
                        }
                        else
                        {
                            // else push the item tapped to device settings page.
                            await Navigation.PushAsync(new DeviceSettings(AppService, device));
                        }
                    }
                }
            }

            // Removes the highlight from row
            ((ListView)sender).SelectedItem = null;
        }

        private async void Handle_SetTempTapped(object sender, EventArgs e)
        {
            if (!_setTempTappedActive)
            {
                _setTempTappedActive = true;
                try
                {
                    // The demand-response event is fetched first; a null result is treated as no
                    // event in progress.
                    DemandResponseViewModel demandResponseViewModels = await AppService.GetDemandResponseEvent();

                    // The sender is the tapped control inside a row, and its BindingContext is
                    // that row's DeviceViewModel. A context of another type makes this cast throw,
                    // which the catch below reports.
                    DeviceViewModel deviceSnapshot = (DeviceViewModel) ((BindableObject) sender).BindingContext;
                    // All three parts (device, modlet and thermostat) are needed before
                    // temperature can be adjusted.
                    if (deviceSnapshot?.deviceVM != null
                        && deviceSnapshot?.smartACVM?.Modlet != null
                        && deviceSnapshot?.smartACVM?.Thermostat != null)
                    {
                        // If it's not in event and has opted in, just normal.
                        if (demandResponseViewModels == null || demandResponseViewModels.IsCurrentEvent == false 
                                                             || deviceSnapshot.OptedInDR == false)
                        {
                            // Only call activity indicator for very quick times.
                            if (deviceSnapshot.IsOn == true)
                            {
                                // The spinner covers only the page push. After a successful push
                                // the guard stays set until OnAppearing, while a device that is
                                // off just re-arms it.
                                LoadingSpinner.IsVisible = true;
                                await Navigation.PushAsync(new TemperatureDial(AppService, deviceSnapshot, TemperatureDial.PageType.DeviceSetTemp));
                                LoadingSpinner.IsVisible = false;
                            }
                            else
                            {
                                _setTempTappedActive = false;
                            }
                        }
                        else
                        {
                            // Adjustment is blocked only when there is a current event and the
                            // device has opted in.
                            await DisplayAlert("Event in Progress", "You must opt out this device to adjust temperature during an event.", "OK");
                            _setTempTappedActive = false;
                        }
                    }
                    else
                    {
                        await DisplayAlert("Error", "Couldn't detect clicked device", "OK");
                        _setTempTappedActive = false;

                    }
                }
                catch (Exception ex)
                {
                    await DisplayAlert("Error", "Inner Exception", "OK");
                    _setTempTappedActive = false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Sends a switch-on or switch-off request for the given device id and tells the user when
        /// it fails.
        /// </summary>
        public async void SaveState(int deviceId, bool isOn)
        {
            // Call loader with no message.
            LoadingSpinner.IsVisible = true;

            // Stays null if the request throws, so an exception leads to the same "Changes not
            // saved" alert as an error response.
            APIError response = null;
            try
            {

                if (isOn)
                {
                    response = await this.AppService.DeviceService.SwitchOn(deviceId);
                }
                else
                {
                    response = await this.AppService.DeviceService.SwitchOff(deviceId);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Error -- DevicesPage -- " + e.Message);
            }



            // The spinner is hidden before any alert appears, so the alert isn't shown over the
            // loader.
            LoadingSpinner.IsVisible = false;

            // Updates when Request Fails.
            if (response == null || response.IsError)
            {
                await DisplayAlert("Error", "Changes not saved!", "OK");
            }
        }
    }
}
