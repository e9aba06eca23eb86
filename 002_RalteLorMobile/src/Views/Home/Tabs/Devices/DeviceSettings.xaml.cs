/*
 * Shows one device's settings as a single list of rows, built once in the constructor from the
 * device's smart AC, thermostat, schedule and pet mode data, and then reacts to taps on those
 * rows. Taps are dispatched by matching the start of the tapped row's title. Section rows expand
 * and collapse child rows inserted directly below them, and each section keeps its own list of the
 * rows it inserted. Action rows open other pages, switch to the schedules tab, or call the device
 * and schedule services. After a successful save or delete, the first page on the navigation stack
 * is refreshed and the stack is popped back to it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Views.Commissioning;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.MyModlet.ViewModels;
using System.Collections.ObjectModel;
using DeviceViewModel = RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel;

namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DeviceSettings : ContentPage
    {
        /// <summary>
        /// Appended to the temperature values shown in the header row and the pet mode row.
        /// </summary>
        const string _degreeSymbol = "°";

        /// <summary>
        /// Image names placed in a section row's ArrowSrc: down while the section is collapsed, up
        /// while its child rows are shown.
        /// </summary>
        const string _downArrowSrc = "icon_arrow_down";
        const string _upArrowSrc = "icon_arrow_up";

        /// <summary>
        /// Row titles double as tap keys. Handle_ItemTapped tests each tapped title with StartsWith
        /// against these constants, so editing one changes which branch handles the row. Section
        /// titles are a prefix followed by a current value, such as "MODLET: " plus the modlet
        /// name, so they can only be matched by prefix.
        /// </summary>
        const string _addRemote = "ADD REMOTE";
        const string _editDeviceSettings = "EDIT DEVICE SETTINGS";

        const string _modletPrefix = "MODLET: ";
        const string _schedulePrefix = "SCHEDULE: ";
        const string _petModePrefix = "PET MODE: ";
        const string _locationPrefix = "LOCATION: ";
        const string _deviceTypePrefix = "DEVICE TYPE: ";
        const string _deleteDevice = "DELETE DEVICE";

        /// <summary>
        /// Titles of the child rows that the Toggle methods insert under the modlet, schedule,
        /// location and device type sections.
        /// </summary>
        const string _addModlet = "Add a new modlet";
        const string _connectModlet = "Connect to modlet";
        const string _disconnectModlet = "Disconnect modlet from device";

        const string _createSchedule = "Create a new schedule";
        const string _chooseSchedule = "Choose a schedule";
        const string _removeSchedule = "Remove schedule";

        const string _changeLocation = "Change location";

        const string _createDeviceType = "Add a new device type";
        const string _changeDeviceType = "Change device type";

        /// <summary>
        /// Passed on to every page this one opens, and used for the device and schedule API calls.
        /// </summary>
        IAppService _appService;
        int _deviceId;
        DeviceViewModel _device;
        /// <summary>
        /// Set while one tap is being handled, so taps that arrive before it finishes are ignored.
        /// </summary>
        bool _itemTappedActive;

        /// <summary>
        /// The list view's source. The Toggle methods insert rows by position, so the row order set
        /// in the constructor matters.
        /// </summary>
        public ObservableCollection<SettingsListViewModel> Items { get; set; }
        /// <summary>
        /// Each list holds the child row objects inserted for one section, not positions. A
        /// non-empty list means that section is expanded, and collapsing removes those rows by
        /// reference.
        /// </summary>
        List<SettingsListViewModel> _modletRowIndexes = new List<SettingsListViewModel>();
        List<SettingsListViewModel> _scheduleRowIndexes = new List<SettingsListViewModel>();
        List<SettingsListViewModel> _locationRowIndexes = new List<SettingsListViewModel>();
        List<SettingsListViewModel> _deviceTypeRowIndexes = new List<SettingsListViewModel>();

        /// <summary>
        /// If the device or its deviceVM is null, the constructor returns right after
        /// InitializeComponent, leaving Items and the list empty.
        /// </summary>
        public DeviceSettings(IAppService apps, DeviceViewModel device)
        {
            InitializeComponent();

            if (device?.deviceVM == null)
                return;
            
            _appService = apps;
            _device = device;

            this.Title = device.Name;
            Items = new ObservableCollection<SettingsListViewModel>();

            // The header row takes one of three forms. If there is a modlet with a thermostat, it
            // shows the current temperature, for example 72 becomes "72°", with the on/off state
            // and target. If the modlet is OTA, it shows the rounded power reading in watts.
            // Otherwise it shows "0W" with the device's last online time.
            var row1 = new SettingsListViewModel { RowType = SettingsListViewModel.TemplateType.HeaderCell };
            if (device.smartACVM?.Modlet != null && device.smartACVM?.Thermostat != null && device.smartACVM.Modlet.HasThermostat)
            {
                // A missing current temperature falls back to the text "0W" rather than a degree
                // value.
                if (device?.smartACVM?.Thermostat.CurrentTemperature != null)
                    row1.Title = device.smartACVM.Thermostat.CurrentTemperature.ToString() + _degreeSymbol;
                else
                    row1.Title = "0W";

                // Comparing with true means a null IsOn is shown as off.
                if (device.deviceVM?.IsOn == true)
                    row1.SubTitle = "Thermostat is ON and set to " + device.smartACVM.Thermostat.TargetTemperature.ToString() + _degreeSymbol;
                else 
                    row1.SubTitle = "Thermostat is OFF";
            }
            else if (device.smartACVM?.Modlet != null && device.smartACVM.Modlet.IsOTA)
            {
                // Math.Round on a double rounds halves to the even neighbour, so 57.6 gives "58W",
                // 12.5 gives "12W" and 13.5 gives "14W".
                row1.Title = ((int)Math.Round((double)device.LastPowerReading)).ToString() + "W";

                if (device.deviceVM?.IsOn == true)
                    row1.SubTitle = "Power is ON";
                else 
                    row1.SubTitle = "Power is OFF";
            }
            else
            {
                row1.Title = "0W";
                row1.SubTitle = ScheduleFormatConverters.GetOfflineDeviceLastOnlineTime(device);
            }

            Items.Add(row1);

            // The remote row is added only for a modlet without a thermostat. With no modlet there
            // is no remote row.
            if (device.smartACVM?.Modlet != null && !device.smartACVM.Modlet.HasThermostat)
            {
                SettingsListViewModel addRemoteRow = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.ImageCell,
                    Title = _addRemote,
                    IconSrc = "icon_remote"
                };
                Items.Add(addRemoteRow);
            }

            // Always added. Tapping it pushes EditDeviceSettings.
            SettingsListViewModel closeAppRow = new SettingsListViewModel
            {
                RowType = SettingsListViewModel.TemplateType.ImageCell,
                Title = _editDeviceSettings,
                IconSrc = "icon_edit"
            };
            Items.Add(closeAppRow);

            // Always added, showing the modlet name or "None". Its position in Items at tap time
            // decides where ToggleModletSection inserts the child rows.
            var row3 = new SettingsListViewModel
            {
                RowType = SettingsListViewModel.TemplateType.SectionCell,
                Title = _modletPrefix,
                IconSrc = "icon_modlet",
                ArrowSrc = _downArrowSrc
            };
            if (device.smartACVM?.Modlet != null)
                row3.Title += device.smartACVM.Modlet.ModletName;
            else
                row3.Title += "None";
            Items.Add(row3);

            // The schedule section appears only when a modlet is linked. Its title shows the
            // schedule name or "None".
            if (device.smartACVM?.Modlet != null)
            {
                var row4 = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.SectionCell,
                    Title = _schedulePrefix,
                    IconSrc = "icon_schedule",
                    ArrowSrc = _downArrowSrc
                };
                if (device.scheduleVM != null)
                    row4.Title += device.scheduleVM.Name;
                else
                    row4.Title += "None";
                Items.Add(row4);
            }

            // The pet mode row needs a modlet with a thermostat plus an activated schedule.
            // Tapping it opens the pet mode part of the schedules tab.
            if (device.smartACVM?.Modlet != null && device.smartACVM?.Thermostat != null && device.smartACVM.Modlet.HasThermostat && device.scheduleVM != null && device.scheduleVM.IsActivated)
            {
                var petRow = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.DoubleTextCell,
                    Title = _petModePrefix,
                    IconSrc = "icon_pet"
                };
                if (device.scheduleVM.PetMode != null)
                {
                    // A null or false IsOn both give "Off". Only "On" gets the two-line subtitle
                    // with the pet temperature and the user-set temperature.
                    if (device.scheduleVM.PetMode.IsOn == true)
                    {
                        petRow.Title += "On";
                        petRow.SubTitle = "Pet: " + device.scheduleVM.PetMode.PetSetTemperature.ToString() + _degreeSymbol;
                        petRow.SubTitle += "\nUser set: " + device.scheduleVM.PetMode.UserSetTemperature.ToString() + _degreeSymbol;
                    }
                    else 
                        petRow.Title += "Off";
                }
                else
                    petRow.Title += "None";
                Items.Add(petRow);
            }

            // The location row appears only with a modlet, and its title is the prefix followed by
            // the modlet's LocationName.
            if (device.smartACVM?.Modlet != null)
            {
                var row6 = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.SectionCell,
                    Title = _locationPrefix + device.smartACVM.Modlet.LocationName,
                    IconSrc = "icon_mail",
                    ArrowSrc = _downArrowSrc
                };
                Items.Add(row6);
            }

            // The device type row is always added, showing deviceVM.Type after the prefix.
            var row5 = new SettingsListViewModel
            {
                RowType = SettingsListViewModel.TemplateType.SectionCell,
                Title = _deviceTypePrefix + device.deviceVM.Type,
                IconSrc = "icon_rename_device",
                ArrowSrc = _downArrowSrc
            };
            Items.Add(row5);

            // Always the last row built. Tapping it asks for confirmation before the delete call.
            SettingsListViewModel deleteDeviceRow = new SettingsListViewModel
            {
                RowType = SettingsListViewModel.TemplateType.ImageCell,
                Title = _deleteDevice,
                IconSrc = "icon_delete"
            };
            Items.Add(deleteDeviceRow);

            // Set after every row exists. Later inserts and removals on the ObservableCollection
            // reach the list view through its change notifications.
            MyListView.ItemsSource = Items;
        }

        /// <summary>
        /// Clears the tap guard whenever the page comes back into view, such as on return from a
        /// page pushed by a tap.
        /// </summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _itemTappedActive = false;
        }

        /// <summary>
        /// The title checks run in a fixed order and the first match wins. The tap's SelectedItem
        /// is cleared at the end even when the tap was ignored, so no row stays highlighted.
        /// </summary>
        async void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            if (!_itemTappedActive)
            {
                _itemTappedActive = true;
                if (e.Item != null)
                {
                    if (e.Item is SettingsListViewModel settingRow)
                    {
                        if (settingRow.Title.StartsWith(_addRemote, StringComparison.CurrentCulture))
                        {
                            // Opens thermostat commissioning modally, identified by the device's
                            // MAC address.
                            await Navigation.PushModalAsync(new CommissioningAddThermostat1(_appService, _device.deviceVM.MacAddress));
                        }
                        else if (settingRow.Title.StartsWith(_editDeviceSettings, StringComparison.CurrentCulture))
                        {
                            await Navigation.PushAsync(new EditDeviceSettings(_appService, _device));
                        }
                        else if (settingRow.Title.StartsWith(_modletPrefix, StringComparison.CurrentCulture))
                        {
                            // ItemIndex is the tapped row's current position, counting any
                            // expanded child rows above it, so new child rows land directly under
                            // the tapped section.
                            ToggleModletSection(settingRow, e.ItemIndex);
                        }
                        else if (settingRow.Title.StartsWith(_addModlet, StringComparison.CurrentCulture))
                        {
                            // Replaces the application's main page with a new NavigationPage
                            // rooted at CommissioningReady, which drops the current navigation
                            // stack.
                            Application.Current.MainPage = new NavigationPage(new CommissioningReady(_appService));
                        }
                        else if (settingRow.Title.StartsWith(_connectModlet, StringComparison.CurrentCulture))
                        {
                            await Navigation.PushAsync(new ChooseModlet(_appService, _device));
                        }
                        else if (settingRow.Title.StartsWith(_disconnectModlet, StringComparison.CurrentCulture))
                        {
                            // DisplayAlert returns true only when "Confirm" is chosen.
                            bool res = await this.DisplayAlert("Are you sure?", "You will no longer be able to monitor or control this device if you choose to disconnect it from the modlet.", "Confirm", "Cancel");
                            if (res)
                            {
                                // The device model is changed in place, and UpdateDevice then
                                // sends the whole model with ModletId 0.
                                _device.deviceVM.ModletId = 0;
                                var success = await UpdateDevice();
                                if (success)
                                {
                                    // On success, the first page on the navigation stack is cast
                                    // to HomeTabsInterface and told to refresh before the pop
                                    // returns to it.
                                    await this.DisplayAlert("Saved!", "", "OK");
                                    ((HomeTabsInterface)this.Navigation.NavigationStack[0]).OnTabAppearing();
                                    await Navigation.PopToRootAsync();
                                }
                                else
                                    await this.DisplayAlert("Error", "Changes not saved!", "OK");
                            }
                        }
                        else if (settingRow.Title.StartsWith(_schedulePrefix, StringComparison.CurrentCulture))
                        {
                            ToggleScheduleSection(settingRow, e.ItemIndex);
                        }
                        else if (settingRow.Title.StartsWith(_createSchedule, StringComparison.CurrentCulture))
                        {
                            // Hands the create-schedule flag to the schedules tab and switches to
                            // that tab.
                            SwitchToScheduleTab(HomeTabsPage.ChangeTabsOptions.GoToCreateSchedule);
                        }
                        else if (settingRow.Title.StartsWith(_chooseSchedule, StringComparison.CurrentCulture))
                        {
                            await Navigation.PushAsync(new ChooseSchedule(_appService, _device));
                        }
                        else if (settingRow.Title.StartsWith(_removeSchedule, StringComparison.CurrentCulture))
                        {
                            // Removing the schedule means taking this device out of the schedule's
                            // device list and saving the whole schedule. If FindIndex returns -1,
                            // the tap does nothing.
                            if (_device?.scheduleVM?.Devices != null)
                            {
                                var idx = _device.scheduleVM.Devices.FindIndex(x => x.Id == _device.deviceVM.DeviceId);
                                if (idx >= 0)
                                {
                                    var removedDevice = _device.scheduleVM.Devices[idx];
                                    _device.scheduleVM.Devices.RemoveAt(idx);
                                    var success = await UpdateSchedule();
                                    if (success)
                                    {
                                        await this.DisplayAlert("Saved!", "", "OK");
                                        ((HomeTabsInterface)this.Navigation.NavigationStack[0]).OnTabAppearing();
                                        await Navigation.PopToRootAsync();
                                    }
                                    else
                                    {
                                        // On a failed save, the removed entry is put back at its
                                        // old index, so the local schedule matches what it was
                                        // before the tap.
                                        _device.scheduleVM.Devices.Insert(idx, removedDevice);
                                        await this.DisplayAlert("Error", "Changes not saved!", "OK");
                                    }
                                }
                            }
                        }
                        else if (settingRow.Title.StartsWith(_petModePrefix, StringComparison.CurrentCulture))
                        {
                            // The pet mode row leads to the schedules tab with the pet mode flag.
                            SwitchToScheduleTab(HomeTabsPage.ChangeTabsOptions.GoToPetMode);
                        }
                        else if (settingRow.Title.StartsWith(_locationPrefix, StringComparison.CurrentCulture))
                        {
                            // Expands or collapses the single "Change location" child row.
                            ToggleLocationSection(settingRow, e.ItemIndex);
                        }
                        else if (settingRow.Title.StartsWith(_changeLocation, StringComparison.CurrentCulture))
                        {
                            await Navigation.PushAsync(new ChooseLocation(_appService, _device));
                        }
                        else if (settingRow.Title.StartsWith(_deviceTypePrefix, StringComparison.CurrentCulture))
                        {
                            // Expands or collapses the single "Change device type" child row.
                            ToggleDeviceTypeSection(settingRow, e.ItemIndex);
                        }
                        else if (settingRow.Title.StartsWith(_changeDeviceType, StringComparison.CurrentCulture))
                        {
                            await Navigation.PushAsync(new ChooseDeviceType(_appService, _device));
                        }
                        else if (settingRow.Title.StartsWith(_deleteDevice, StringComparison.CurrentCulture))
                        {
                            // Deleting follows the same pattern as disconnecting: confirm, call
                            // the service, then on success refresh the root page and pop to it.
                            bool res = await this.DisplayAlert("Are you sure?", "You will no longer be able to monitor this device once deleted.", "Confirm", "Cancel");
                            if (res)
                            {
                                var success = await DeleteDevice();
                                if (success)
                                {
                                    await this.DisplayAlert("Saved!", "", "OK");
                                    ((HomeTabsInterface)this.Navigation.NavigationStack[0]).OnTabAppearing();
                                    await Navigation.PopToRootAsync();
                                }
                                else
                                    await this.DisplayAlert("Error", "Changes not saved!", "OK");
                            }
                        }
                    }
                }
                // Cleared only after every awaited dialog, service call and navigation for this
                // tap has finished.
                _itemTappedActive = false;
            }
            ((ListView)sender).SelectedItem = null;
        }

        /// <summary>
        /// Shows the spinner while the device is sent. An exception is logged and swallowed, which
        /// leaves response null. The method returns true only for a non-null response whose IsError
        /// is false.
        /// </summary>
        async Task<bool> UpdateDevice()
        {
            LoadingSpinner.IsVisible = true;
            APIError response = null;
            try
            {
                response = await this._appService.DeviceService.UpdateDevice(this._device.deviceVM);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error -- DeviceSettings -- " + ex.Message);
            }
            LoadingSpinner.IsVisible = false;
            return (response != null && !response.IsError);
        }

        /// <summary>
        /// Same pattern as UpdateDevice, but it sends the device's whole schedule model.
        /// </summary>
        async Task<bool> UpdateSchedule()
        {
            LoadingSpinner.IsVisible = true;
            APIError response = null;
            try
            {
                response = await this._appService.ScheduleService.UpdateSchedule(this._device.scheduleVM);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error -- DeviceSettings -- " + ex.Message);
            }
            LoadingSpinner.IsVisible = false;
            return (response != null && !response.IsError);
        }

        /// <summary>
        /// Same pattern as UpdateDevice, deleting by deviceVM.DeviceId.
        /// </summary>
        async Task<bool> DeleteDevice()
        {
            LoadingSpinner.IsVisible = true;
            APIError response = null;
            try
            {
                response = await this._appService.DeviceService.DeleteDevice(_device.deviceVM.DeviceId);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error -- DeviceSettings -- " + ex.Message);
            }
            LoadingSpinner.IsVisible = false;
            return (response != null && !response.IsError);
        }

        /// <summary>
        /// Works only when this page's Parent.Parent is a HomeTabsPage with at least four children.
        /// A null parent, a failed cast or too few tabs throws, and the error is caught and logged,
        /// so the tap has no effect.
        /// </summary>
        void SwitchToScheduleTab(HomeTabsPage.ChangeTabsOptions? flag)
        {
            try
            {
                var homePage = ((HomeTabsPage)this.Parent?.Parent);
                // The flag and the device's current schedule are handed to the tabs page before
                // the fourth tab is made current.
                homePage.SetNavigationFlags(flag, _device.scheduleVM);
                homePage.CurrentPage = homePage.Children[3];
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error -- DeviceSettings -- Error navigating to Schedules tab -- " + ex.Message);
            }
        }

        /// <summary>
        /// Expands the modlet section when none of its child rows are tracked, and collapses it
        /// otherwise. Rows are inserted one after another from rowIndex + 1. For example, with the
        /// modlet row at index 3, "Add" goes to 4, "Connect" to 5, and "Disconnect" to 6 when a
        /// modlet is linked.
        /// </summary>
        void ToggleModletSection(SettingsListViewModel selectedRow, int rowIndex)
        {
            if (_modletRowIndexes.Count == 0)
            {
                var i = rowIndex + 1;
                var row1 = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.RowCell,
                    Title = _addModlet
                };
                Items.Insert(i, row1);
                _modletRowIndexes.Add(row1);
                i++;

                var row2 = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.RowCell,
                    Title = _connectModlet
                };
                Items.Insert(i, row2);
                _modletRowIndexes.Add(row2);
                i++;

                // "Disconnect" is offered only when the device already has a modlet.
                if (_device?.smartACVM?.Modlet != null)
                {
                    var row3 = new SettingsListViewModel
                    {
                        RowType = SettingsListViewModel.TemplateType.RowCell,
                        Title = _disconnectModlet
                    };
                    Items.Insert(i, row3);
                    _modletRowIndexes.Add(row3);
                }

                selectedRow.ArrowSrc = _upArrowSrc;
            }
            else
            {
                // Removal is by reference in reverse order, so it still works after other sections
                // have expanded or collapsed and shifted positions.
                for (var x = (_modletRowIndexes.Count - 1); x >= 0; x--)
                    Items.Remove(_modletRowIndexes[x]);
                _modletRowIndexes.Clear();
                selectedRow.ArrowSrc = _downArrowSrc;
            }
        }

        /// <summary>
        /// Mirrors ToggleModletSection. It adds "Remove schedule" as a third child row only when
        /// the device has a schedule.
        /// </summary>
        void ToggleScheduleSection(SettingsListViewModel selectedRow, int rowIndex)
        {
            if (_scheduleRowIndexes.Count == 0)
            {
                var i = rowIndex + 1;
                var row1 = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.RowCell,
                    Title = _createSchedule
                };
                Items.Insert(i, row1);
                _scheduleRowIndexes.Add(row1);
                i++;

                var row2 = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.RowCell,
                    Title = _chooseSchedule
                };
                Items.Insert(i, row2);
                _scheduleRowIndexes.Add(row2);
                i++;

                if (_device?.scheduleVM != null)
                {
                    var row3 = new SettingsListViewModel
                    {
                        RowType = SettingsListViewModel.TemplateType.RowCell,
                        Title = _removeSchedule
                    };
                    Items.Insert(i, row3);
                    _scheduleRowIndexes.Add(row3);
                }

                selectedRow.ArrowSrc = _upArrowSrc;
            }
            else
            {
                for (var x = (_scheduleRowIndexes.Count - 1); x >= 0; x--)
                    Items.Remove(_scheduleRowIndexes[x]);
                _scheduleRowIndexes.Clear();
                selectedRow.ArrowSrc = _downArrowSrc;
            }
        }

        /// <summary>
        /// Mirrors the other Toggle methods with a single child row, so it tracks at most one row.
        /// </summary>
        void ToggleLocationSection(SettingsListViewModel selectedRow, int rowIndex)
        {
            if (_locationRowIndexes.Count == 0)
            {
                var i = rowIndex + 1;
                var row1 = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.RowCell,
                    Title = _changeLocation
                };
                Items.Insert(i, row1);
                _locationRowIndexes.Add(row1);

                selectedRow.ArrowSrc = _upArrowSrc;
            }
            else
            {
                for (var x = (_locationRowIndexes.Count - 1); x >= 0; x--)
                    Items.Remove(_locationRowIndexes[x]);
                _locationRowIndexes.Clear();
                selectedRow.ArrowSrc = _downArrowSrc;
            }
        }

        /// <summary>
        /// Mirrors ToggleLocationSection for the device type section. Its only child row opens
        /// ChooseDeviceType when tapped.
        /// </summary>
        void ToggleDeviceTypeSection(SettingsListViewModel selectedRow, int rowIndex)
        {
            if (_deviceTypeRowIndexes.Count == 0)
            {
                var i = rowIndex + 1;
                var row1 = new SettingsListViewModel
                {
                    RowType = SettingsListViewModel.TemplateType.RowCell,
                    Title = _changeDeviceType
                };
                Items.Insert(i, row1);
                _deviceTypeRowIndexes.Add(row1);

                selectedRow.ArrowSrc = _upArrowSrc;
            }
            else
            {
                for (var x = (_deviceTypeRowIndexes.Count - 1); x >= 0; x--)
                    Items.Remove(_deviceTypeRowIndexes[x]);
                _deviceTypeRowIndexes.Clear();
                selectedRow.ArrowSrc = _downArrowSrc;
            }
        }
    }
}
