/*
 * Lists the devices and lets the user choose which ones to opt out of a demand response event. The
 * constructor starts an asynchronous load that fetches the event and the devices and builds one
 * row per device, so Items and _devices share the same indexes. Tapping a row toggles its index in
 * the selected set. The button asks for confirmation, opts out the selected devices one call at a
 * time, then refreshes the root tab and pops back to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.API.Models.Common.Errors;

namespace RalteLor.Mobile.Views.Home.Tabs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DROptOutPage : ContentPage
	{
        private IAppService _appService;
        private List<Models.MobileViewModels.DeviceViewModel> _devices;
        private DemandResponseViewModel _drEvent;
        public ObservableCollection<SettingsListViewModel> Items { get; set; }
        /// <summary>
        /// Indexes into both _devices and Items; loading seeds it with every device that is not
        /// opted in, so those rows count as selected but are skipped when opting out.
        /// </summary>
        private List<int> _selectedDeviceIndexes = new List<int>();

        // Handle delays in navigation
        private bool _itemTappedActive = false;
        private bool _buttonActive = false;

        public DROptOutPage (IAppService apps)
		{
			InitializeComponent ();
            _appService = apps;
            Items = new ObservableCollection<SettingsListViewModel>();
            MyListView.ItemsSource = Items;

            // Load dynamic devices
            LoadDevicesList();
        }

        /// <summary>
        /// Runs as async void from the constructor, so the page shows before data arrives; if
        /// either service call throws, the message goes to the console, the spinner hides and the
        /// list stays empty.
        /// </summary>
        private async void LoadDevicesList()
        {
            LoadingSpinner.IsVisible = true;
            try
            {
                _drEvent = await _appService.GetDemandResponseEvent();
                _devices = await _appService.GetDeviceViewModels(null);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error -- DROptOut -- {ex.Message}");
                LoadingSpinner.IsVisible = false;
                return;
            }

            _selectedDeviceIndexes.Clear();

            for (int i = 0; i < _devices.Count; i++)
            {
                SettingsListViewModel cellVM = new SettingsListViewModel
                {
                    Title = _devices[i].Name
                };

                // Devices already out of the event get a grayed, checked, disabled row, while
                // opted-in devices start as plain rows. For example, with three devices where only
                // the second is opted out, the set becomes {1}.
                if (!_devices[i].OptedInDR)
                {
                    _selectedDeviceIndexes.Add(i);
                    cellVM.RowType = SettingsListViewModel.TemplateType.DisabledImageCell;
                    cellVM.IconSrc = "icon_check_gray";
                }
                else
                {
                    cellVM.RowType = SettingsListViewModel.TemplateType.RowCell;
                }
                Items.Add(cellVM);
            }
            LoadingSpinner.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Clears the tap guards each time the page becomes visible, so taps and the button
            // work again after returning to it.
            _itemTappedActive = false;
            _buttonActive = false;
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {            
            if (!_itemTappedActive)
            {
                _itemTappedActive = true;

                if (e.Item == null)
                {
                    return;
                }

                // A selected index goes back to an unselected row unless its row is disabled, in
                // which case nothing changes; an unselected index becomes a checked image row.
                // Replacing the item makes the ObservableCollection raise a replace notification
                // so the list redraws that row.
                if (_selectedDeviceIndexes.Contains(e.ItemIndex))
                {
                    if (Items[e.ItemIndex].RowType != SettingsListViewModel.TemplateType.DisabledImageCell)
                    {
                        Items[e.ItemIndex] = new SettingsListViewModel
                        {
                            RowType = SettingsListViewModel.TemplateType.RowCell,
                            Title = _devices[e.ItemIndex].Name,
                            IconSrc = "icon_check"
                        };
                        _selectedDeviceIndexes.Remove(e.ItemIndex);
                    }
                }
                else
                {
                    Items[e.ItemIndex] = new SettingsListViewModel
                    {
                        RowType = SettingsListViewModel.TemplateType.ImageCell,
                        Title = _devices[e.ItemIndex].Name,
                        IconSrc = "icon_check"
                    };
                    _selectedDeviceIndexes.Add(e.ItemIndex);
                }
                
                _itemTappedActive = false;
            }
            
            ((ListView)sender).SelectedItem = null;
        }

        public async void Handle_ButtonTapped(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                string confirmMsg = "You can get rewards for each A/C that participates in the event";

                // Nothing is sent unless the user picks Yes; Cancel clears the guard so the button
                // can be pressed again.
                if (await DisplayAlert("Are you sure?", confirmMsg, "Yes", "Cancel"))
                {
                    bool optOutResults = false;
                    int attemptedOptOuts = 0;
                    foreach (int deviceindex in _selectedDeviceIndexes)
                    {
                        // Only devices still opted in and holding a device view model are sent, so
                        // the pre-selected rows for opted-out devices add nothing to the count.
                        // The loop stops at the first failed call, leaving optOutResults false.
                        if (_devices[deviceindex].OptedInDR && _devices[deviceindex].deviceVM != null)
                        {
                            attemptedOptOuts += 1;
                            optOutResults = await OptOutDevice(_devices[deviceindex].deviceVM.DeviceId);
                            if (!optOutResults)
                            {
                                break;
                            }
                        }
                    }

                    if (attemptedOptOuts == 0)
                    {
                        await DisplayAlert("No devices selected", "Please select at least one device to opt out, or use the back arrow to return to the devices page.", "OK");
                        _buttonActive = false;
                    }
                    else
                    {
                        if (optOutResults)
                        {
                            // A count of 1 reads "1 device opted out." and a count of 3 reads "3
                            // devices opted out.". The root page is then told to reload before the
                            // stack pops back to it.
                            await DisplayAlert("Saved!", attemptedOptOuts.ToString() + (attemptedOptOuts == 1 ? " device" : " devices") + " opted out.", "OK");

                            // Refresh parent data
                            ((ViewHelpers.HomeTabsInterface)Navigation.NavigationStack[0]).OnTabAppearing();

                            // Navigate back to Devices page
                            await Navigation.PopToRootAsync();
                        }
                        else
                        {
                            await DisplayAlert("Error", "Changes not saved!", "OK");
                            _buttonActive = false;
                        }
                    }

                }
                else
                {
                    _buttonActive = false;
                }
            }
        }

        /// <summary>
        /// Shows the spinner around one service call and turns its outcome into a bool. A thrown
        /// exception leaves response null, so the result is true only when a response arrived and
        /// its IsError is false.
        /// </summary>
        private async Task<bool> OptOutDevice(int deviceId)
        {
            LoadingSpinner.IsVisible = true;
            APIError response = null;
            try
            {
                response = await _appService.DeviceService.OptOutDevice(deviceId);
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Error -- DeviceSettings -- {ex.Message}");
            }
            LoadingSpinner.IsVisible = false;

            return (response != null && !response.IsError) ? true : false;
        }
    }
}
