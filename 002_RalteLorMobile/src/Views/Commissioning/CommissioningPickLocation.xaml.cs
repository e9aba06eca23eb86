/*
 * A modal page lists the given locations and marks the chosen one by giving its row the image
 * template. Tapping another row moves that mark and records the location's name in
 * _pickedLocation. The header back button and Submit both write that name into the page beneath it
 * on the modal stack, when that page is a CommissioningConfigureModlet, and then pop this page.
 * The hardware back press is swallowed, so leaving goes only through those two handlers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DeviceViewModel = RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningPickLocation : ContentPage
    {
        public List<LocationViewModel> _locations;
        ObservableCollection<SettingsListViewModel> Items;
        /// <summary>
        /// Index into both _locations and Items of the marked row; -1 means no row is marked yet.
        /// </summary>
        int _selectedIndex = -1;
        private DeviceViewModel _device;
        /// <summary>
        /// Holds the chosen location's name, which is handed back to the parent page on leaving.
        /// </summary>
        public string _pickedLocation;
        /// <summary>
        /// Both flags start false in OnAppearing and guard their handlers against re-entry.
        /// </summary>
        private bool _backButtonActive;
        private bool _itemTappedActive;

        public CommissioningPickLocation(List<LocationViewModel> locations, string pickedLocation)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            App.StatusBarService.SetGrayStatusBarColor();
            _locations = locations;
            // Builds a placeholder device located at the first location, so locations must not be
            // empty or First throws.
            RalteLor.API.Models.MyModlet.ViewModels.DeviceViewModel newdeviceVM = new RalteLor.API.Models.MyModlet.ViewModels.DeviceViewModel()
            {
                Type = "Air Conditioner",
                LocationName = _locations.First().Name
            };

            _device = new DeviceViewModel(null, newdeviceVM, null, null, 0);
            _device.deviceVM.LocationName = _locations.First().Name;

            Items = new ObservableCollection<SettingsListViewModel>();
            _pickedLocation = pickedLocation;

            locationListView.ItemsSource = Items;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            _backButtonActive = false;
            _itemTappedActive = false;
            LoadLocations();
        }

        public async void LoadLocations(string selection = null)
        {
            // Matching always uses _pickedLocation, whatever value the caller passed in.
            selection = _pickedLocation;
            for (int i = 0; i < _locations.Count; i++)
            {
                SettingsListViewModel item = new SettingsListViewModel()
                {
                    Title = _locations[i].Name,
                    IconSrc = "icon_check"
                };

                // The comparison trims and lowercases both sides, so " Kitchen" matches "kitchen".
                // If several names match, the last one sets _selectedIndex.
                if (selection != null && _locations[i].Name.Trim().ToLower() == selection.Trim().ToLower())
                {
                    _selectedIndex = i;
                    item.RowType = SettingsListViewModel.TemplateType.ImageCell;
                }
                else if (selection == null && _device?.deviceVM?.LocationName != null && _locations[i].Name.Trim().ToLower() == _device.deviceVM.LocationName.Trim().ToLower())
                {
                    // This branch runs only without a picked location and falls back to the
                    // placeholder device's location, which is the first entry, so row 0 gets
                    // marked.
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

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the hardware back press.
            return true;
        }

        async void BackButton(object sender, EventArgs e)
        {
            if (!_backButtonActive)
            {
                _backButtonActive = true;
                // Count - 2 is the page directly beneath this one, so this needs at least two
                // modal pages. The as cast yields null for any other page type, and then nothing
                // is written back.
                var parentPage = this.Navigation.ModalStack[Navigation.ModalStack.Count - 2] as CommissioningConfigureModlet;
                if (parentPage != null)
                {
                    parentPage._pickedLocation = _pickedLocation;
                }
                await Navigation.PopModalAsync(false);
            }
            
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!_itemTappedActive)
            {
                _itemTappedActive = true;
                if (e.Item == null)
                    return;

                // Tapping the row that is already marked changes nothing.
                if (_selectedIndex != e.ItemIndex)
                {
                    if (_selectedIndex >= 0)
                    {
                        // Replacing the element, rather than changing it, raises a collection
                        // change, so the list redraws the row with its new template.
                        Items[_selectedIndex] = new SettingsListViewModel()
                        {
                            RowType = SettingsListViewModel.TemplateType.RowCell,
                            Title = _locations[_selectedIndex].Name,
                            IconSrc = "icon_check"
                        };
                    }

                    Items[e.ItemIndex] = new SettingsListViewModel()
                    {
                        RowType = SettingsListViewModel.TemplateType.ImageCell,
                        Title = _locations[e.ItemIndex].Name,
                        IconSrc = "icon_check"
                    };
                    // Example: with row 0 marked, tapping row 2 turns row 0 into a RowCell and row
                    // 2 into an ImageCell, and sets _selectedIndex to 2.
                    _selectedIndex = e.ItemIndex;
                    _pickedLocation = _locations[e.ItemIndex].Name;
                }
                _itemTappedActive = false;
            }

            ((ListView)sender).SelectedItem = null;
        }

        async void Submit(object sender, EventArgs e)
        {
            // This does the same hand-back as BackButton but has no guard flag.
            var parentPage = this.Navigation.ModalStack[Navigation.ModalStack.Count - 2] as CommissioningConfigureModlet;
            if (parentPage != null)
            {
                parentPage._pickedLocation = _pickedLocation;
            }
            await Navigation.PopModalAsync(false);
        }
    }
}
