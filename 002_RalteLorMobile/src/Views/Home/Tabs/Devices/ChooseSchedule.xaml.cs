/*
 * Lets the user move a device onto one of their schedules. The constructor starts an unawaited
 * load that fills Items from the user's schedules and marks the device's current schedule as the
 * selected row. Taps swap row models so at most one row shows as selected; _selectedIndex tracks
 * it and indexes Items and _schedules in parallel. Submit first saves the device's removal from
 * its old schedule, then saves its addition to the chosen one. Each save that fails has its
 * in-memory change undone, and the two busy flags, reset in OnAppearing, block repeated taps.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using System.Collections.ObjectModel;
using RalteLor.Mobile.Models.MobileViewModels;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Services;
using DeviceViewModel = RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel;
using ScheduleViewModel = RalteLor.API.Models.MyModlet.ViewModels.ScheduleViewModel;
 
namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseSchedule : ContentPage
    {
        /// <summary>
        /// Built in the same loop as _schedules, so position i in Items always describes
        /// _schedules[i].
        /// </summary>
        public ObservableCollection<SettingsListViewModel> Items { get; set; }
        private IAppService _appService;
        private DeviceViewModel _device;
        private List<ScheduleViewModel> _schedules;

        /// <summary>
        /// Stays -1 until a row is marked as selected; submit refuses to save while it is negative.
        /// </summary>
        private int _selectedIndex = -1;
        private bool _itemTappedActive;
        /// <summary>
        /// The tap handler and the submit handler each set their own flag while working.
        /// OnAppearing clears both flags.
        /// </summary>
        private bool _submitButtonActive;

        public ChooseSchedule(IAppService apps, DeviceViewModel d)
        {
            InitializeComponent();

            Title = ScheduleFormatConverters.GetPossessiveName(d.Name) + " Schedule";

            _appService = apps;
            _device = d;

            Items = new ObservableCollection<SettingsListViewModel>();
            MyListView.ItemsSource = Items;
            // Not awaited, so the constructor returns before the list is filled and the spinner
            // covers the wait.
            LoadSchedulesList();
        }

        async void LoadSchedulesList()
        {
            LoadingSpinner.IsVisible = true;

            _schedules = await _appService.ScheduleService.UserSchedules();

            // A null or empty result shows the "no schedules" label and leaves Items empty.
            if (_schedules != null && _schedules.Count > 0)
            {
                NoSchedulesLabel.IsVisible = false;

                for (int i = 0; i < _schedules.Count; i++)
                {
                    SettingsListViewModel item = new SettingsListViewModel { Title = _schedules[i].Name, IconSrc = "icon_check" };

                    // For example, if the device's current schedule matches
                    // _schedules[2].ScheduleId, _selectedIndex becomes 2 and row 2 uses the
                    // image-cell template.
                    if ((_device?.scheduleVM != null) && (_schedules[i].ScheduleId == _device.scheduleVM.ScheduleId))
                    {
                        _selectedIndex = i;
                        item.RowType = SettingsListViewModel.TemplateType.ImageCell;
                    }
                    else
                    {
                        item.RowType = SettingsListViewModel.TemplateType.RowCell;
                    }

                    Items.Add(item);
                }
            }
            else
            {
                NoSchedulesLabel.IsVisible = true;
            }

            LoadingSpinner.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _itemTappedActive = false;
            _submitButtonActive = false;
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!_itemTappedActive)
            {
                _itemTappedActive = true;

                if (e.Item == null)
                    return;

                // Tapping the already selected row does nothing. For example, with row 1 selected
                // and row 3 tapped, row 1 becomes a plain row, row 3 becomes an image cell, and
                // _selectedIndex becomes 3. Rows are replaced rather than edited so the
                // ObservableCollection raises a replace notification and the list redraws them.
                if (_selectedIndex != e.ItemIndex)
                {
                    if(_selectedIndex >= 0)
                        Items[_selectedIndex] = new SettingsListViewModel { RowType = SettingsListViewModel.TemplateType.RowCell, Title = _schedules[_selectedIndex].Name, IconSrc = "icon_check" };
                    Items[e.ItemIndex] = new SettingsListViewModel { RowType = SettingsListViewModel.TemplateType.ImageCell, Title = _schedules[e.ItemIndex].Name, IconSrc = "icon_check" };

                    _selectedIndex = e.ItemIndex;
                }

                _itemTappedActive = false;
            }

            ((ListView)sender).SelectedItem = null;
        }

        public async void Handle_ButtonTapped(Object sender, EventArgs e)
        {
            if (!_submitButtonActive)
            {
                _submitButtonActive = true;
                // Needs loaded schedules and a chosen row; otherwise the user is asked to pick
                // one.
                if ((_schedules != null) && (_schedules.Count > 0) && (_selectedIndex >= 0))
                {
                    LoadingSpinner.IsVisible = true;

                    // Starts true so a device with no previous schedule counts as successfully
                    // removed.
                    bool removeScheduleSaved = true;
                    bool scheduleSaved = false;

                    //Remove first (this is for: Change Device Schedule)
                    if (_device?.scheduleVM?.Devices != null)
                    {
                        // The device is matched by its DeviceId inside the old schedule's device
                        // list; if it is absent, no removal save happens.
                        int deviceIndex = _device.scheduleVM.Devices.FindIndex(x => x.Id == _device.deviceVM.DeviceId);
                        if (deviceIndex >= 0)
                        {
                            SimpleDevice removedDevice = _device.scheduleVM.Devices[deviceIndex];
                            _device.scheduleVM.Devices.RemoveAt(deviceIndex);
                            // Removal is saved before the new assignment; if this save fails, the
                            // device is put back in the old schedule's list in memory and the
                            // save below still runs. The success alert needs both saves to
                            // succeed.
                            removeScheduleSaved = await UpdateSchedule(_device.scheduleVM);
                            if (!removeScheduleSaved)
                                _device.scheduleVM.Devices.Insert(deviceIndex, removedDevice);
                        }
                        
                    }

                    //Assign device to new schedule and save
                    if (_schedules[_selectedIndex].Devices == null)
                    {
                        _schedules[_selectedIndex].Devices = new List<SimpleDevice>();
                    }
                    // Remembers where the new entry lands so a failed save can remove exactly that
                    // entry.
                    int addedIndex = _schedules[_selectedIndex].Devices.Count;
                    _schedules[_selectedIndex].Devices.Add(new SimpleDevice() { Id = _device.deviceVM.DeviceId, Name = _device.deviceVM.DeviceName });
                    scheduleSaved = await UpdateSchedule(_schedules[_selectedIndex]);
                    if (!scheduleSaved)
                        _schedules[_selectedIndex].Devices.RemoveAt(addedIndex);

                    LoadingSpinner.IsVisible = false;

                    if (removeScheduleSaved && scheduleSaved)
                    {
                        await DisplayAlert("Saved!", "", "OK");

                        // The root page is cast to HomeTabsInterface so its tab can refresh; the
                        // cast throws InvalidCastException if the root is another type.
                        HomeTabsInterface home = (HomeTabsInterface)Navigation.NavigationStack[0];
                        home.OnTabAppearing();

                        // The submit flag is left set on success because the page is being popped.
                        await Navigation.PopToRootAsync();
                    }
                    else
                    {
                        await DisplayAlert("Error", $"Changes not saved!", "OK");
                        _submitButtonActive = false;
                    }
                }
                else
                {
                    await DisplayAlert("", "Please select a schedule for your device.", "OK");
                    _submitButtonActive = false;
                }
            }
        }

        /// <summary>
        /// Returns true only when the service returns a non-null response whose IsError is false.
        /// An exception is logged and yields false, so callers just see a failed save.
        /// </summary>
        async Task<bool> UpdateSchedule(ScheduleViewModel schedule)
        {
            API.Models.Common.Errors.APIError response = null;

            try
            {
                response = await _appService.ScheduleService.UpdateSchedule(schedule);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Error -- DeviceSettings -- " + e.Message);
            }

            return response != null && !response.IsError;
        }
    }
}
