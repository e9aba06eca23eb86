/*
 * Lists the locations from the location service, checks the row matching the device's current
 * location, and lets the user move the check by tapping. On submit it writes the chosen location
 * into the device's smart-AC modlet and sends it through the device service. _selectedIndex is
 * shared by the loader, the tap handler and the submit handler, and it indexes Items and
 * _locations in parallel. Two flags block repeated taps, and OnAppearing clears them.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.MyModlet;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Models.MobileViewModels;
using System.Collections.ObjectModel;
using RalteLor.Mobile.ViewHelpers;
using DeviceViewModel = RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel;

namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseLocation : ContentPage
    {
        /// <summary>
        /// -1 means no row is checked, and submit does nothing while it stays negative.
        /// </summary>
        private int _selectedIndex = -1;
        public ObservableCollection<SettingsListViewModel> Items { get; set; }

        private IAppService _appService;
        private DeviceViewModel _device;

        List<LocationViewModel> _locations;
        bool _itemTappedActive;
        bool _submitButtonActive;

        public ChooseLocation(IAppService apps, DeviceViewModel d)
        {          
            InitializeComponent();
            this.Title = ScheduleFormatConverters.GetPossessiveName(d.Name) + " Location";
            _appService = apps;
            _device = d;
           
            Items = new ObservableCollection<SettingsListViewModel>();           
            MyListView.ItemsSource = Items;

            // LoadLocationsList is async void, so the constructor returns before any locations
            // arrive and rows appear as they are added.
            LoadLocationsList();          
        }

        private async void LoadLocationsList()
        {
            LoadingSpinner.IsVisible = true;
            _locations = await _appService.LocationService.Locations();
            for (int i = 0; i < _locations.Count; i++)
            {
                SettingsListViewModel newItem = new SettingsListViewModel
                {
                    Title = _locations[i].Name,
                    IconSrc = "icon_check"
                };

                // A row counts as current if it matches the smart-AC modlet's location or the
                // plain device's location. If several rows match, each gets ImageCell but
                // _selectedIndex keeps the last one.
                if (
                        (_device?.smartACVM?.Modlet != null) && 
                        (_locations[i].Id == _device.smartACVM.Modlet.LocationId)
                    ||
                        (_device?.deviceVM != null) && 
                        (_locations[i].Id == _device.deviceVM.LocationId)
                    )
                {
                    _selectedIndex = i;
                    // The ImageCell template marks the current location, and every other row uses
                    // RowCell.
                    newItem.RowType = SettingsListViewModel.TemplateType.ImageCell;
                }
                else
                {
                    newItem.RowType = SettingsListViewModel.TemplateType.RowCell;
                }
                Items.Add(newItem);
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
            // Taps are ignored while the flag is set.
            if (!_itemTappedActive)
            {
                _itemTappedActive = true;
                if (e.Item == null)
                    return;

                // Tapping the already checked row changes nothing.
                if (_selectedIndex != e.ItemIndex)
                {
                    if (_selectedIndex >= 0) // to avoid crash in IndexOutOfRangeException
                    {
                        // Rows are replaced with new objects rather than edited in place, so the
                        // ObservableCollection reports each change to the ListView. For example,
                        // with row 2 checked, tapping row 0 turns row 2 into a RowCell and row 0
                        // into an ImageCell, and _selectedIndex becomes 0.
                        Items[_selectedIndex] = new SettingsListViewModel
                        {
                            RowType = SettingsListViewModel.TemplateType.RowCell,
                            Title = _locations[_selectedIndex].Name,
                            IconSrc = "icon_check"
                        };
                    }
                    Items[e.ItemIndex] = new SettingsListViewModel
                    {
                        RowType = SettingsListViewModel.TemplateType.ImageCell,
                        Title = _locations[e.ItemIndex].Name,
                        IconSrc = "icon_check"
                    };

                    _selectedIndex = e.ItemIndex;
                }
               
                _itemTappedActive = false;
            }
            ((ListView)sender).SelectedItem = null;
        }

        public async void Handle_ButtonTapped(object sender, EventArgs e)
        {
            if (!_submitButtonActive)
            {
                if (_selectedIndex < 0)
                    return;

                // The flag is set only after the selection check, so pressing with nothing chosen
                // never locks the button.
                _submitButtonActive = true;

                // Only the smart-AC modlet is updated here, so this assumes the device has a
                // smartACVM with a Modlet.
                _device.smartACVM.Modlet.LocationId = _locations[_selectedIndex].Id;
                _device.smartACVM.Modlet.LocationName = _locations[_selectedIndex].Name;
              
                // On success the flag stays set because the page is popped, and on failure it is
                // cleared so the user can retry.
                if (await UpdateLocation())
                {
                    await DisplayAlert("Saved!", "", "OK");

                    HomeTabsInterface mt;
                    // The root page of the navigation stack is cast to HomeTabsInterface and told
                    // to reappear before the pop, so its tab refreshes.
                    mt = (HomeTabsInterface)this.Navigation.NavigationStack[0];

                    mt.OnTabAppearing();
                    await this.Navigation.PopToRootAsync();
                }
                else
                {                   
                    await DisplayAlert("Error", "Changes not saved!", "OK");
                    _submitButtonActive = false;
                }
            }
        }

        /// <summary>
        /// Returns true only when the call completes with a non-null response whose IsError is
        /// false. A thrown exception is logged and treated as a failure, and the spinner is hidden
        /// in both cases.
        /// </summary>
        private async Task<bool> UpdateLocation()
        {
            LoadingSpinner.IsVisible = true;
            APIError response = null;
            try
            {
                response = await _appService.DeviceService.UpdateSmartAC(_device.smartACVM.Modlet);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error -- DeviceSettings -- " + ex.Message);
            }
            LoadingSpinner.IsVisible = false;

            if ((response != null) && (!response.IsError))
                return true;
            else
                return false;
        }
    }
}
