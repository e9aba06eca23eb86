/*
 * A Xamarin.Forms page that lists device types from the search response reached through the
 * creating page's chain, with one row shown as selected. OnAppearing clears the tap and button
 * guards and rebuilds the rows through LoadDeviceTypes. A tap swaps the old and new row models and
 * records the picked name on both this page and the device. Back and Submit each copy that name
 * onto the page below in the modal stack, then pop this page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Services;
using DeviceViewModel = RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel;




namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningPickDeviceType : ContentPage
    {
        private IAppService _appService;
        public DeviceViewModel _device;
        /// <summary>
        /// -1 means no row is selected, and the handlers check for a non-negative index before
        /// touching the old row.
        /// </summary>
        private int _selectedIndex = -1;
        public List<DeviceTypeViewModel> _deviceTypes;
        public ObservableCollection<SettingsListViewModel> Items { get; set; }
        private string _pickedDeviceType;
        /// <summary>
        /// Guards against handling a second tap while one is being processed.
        /// </summary>
        bool _itemTappedActive;
        /// <summary>
        /// Once a button runs, it stays set, so later button taps are ignored until OnAppearing
        /// clears it.
        /// </summary>
        bool _buttonActive;

        public CommissioningPickDeviceType(IAppService apps, CommissioningCreateDevice commissioningCreateDevice)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;

            Items = new ObservableCollection<SettingsListViewModel>();
            _deviceTypes = new List<DeviceTypeViewModel>();

            // This holds a reference to the response's list, so the rows are built from that same
            // list object.
            _deviceTypes = commissioningCreateDevice._commissioningPickDevice._commissioningAddDevice._searchForWifiModletResponse.UserDeviceTypes;
            _device = commissioningCreateDevice._deviceViewModel;

            // Bound once; Items is an ObservableCollection, so later Clear, Add and index
            // replacements reach the ListView without rebinding.
            MyListView.ItemsSource = Items;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            _buttonActive = false;
            _itemTappedActive = false;

            LoadDeviceTypes();
        }

        /* ______________________
         * METHODS
         * ______________________
         */

        public async void LoadDeviceTypes(string selection = null)
        {
            // Rows are rebuilt from scratch, but _selectedIndex is not reset here, so it keeps its
            // earlier value when no row matches.
            Items.Clear();

            for (int i = 0; i < _deviceTypes.Count; i++)
            {
                var vm = new SettingsListViewModel
                {
                    Title = _deviceTypes[i].Name,
                    IconSrc = "icon_check",
                };

                // The match ignores case and surrounding spaces, so a selection of " fan " matches
                // "Fan". This branch marks the row but leaves _pickedDeviceType unchanged.
                if (selection != null && _deviceTypes[i].Name.Trim().ToLower() == selection.Trim().ToLower())
                {
                    _selectedIndex = i;
                    vm.RowType = SettingsListViewModel.TemplateType.ImageCell;
                }
                else
                {
                    // The device's current type is used only when no selection was passed and the
                    // type is not null.
                    if (selection == null && _device?.deviceVM?.Type != null && _deviceTypes[i].Name.Trim().ToLower() == _device.deviceVM.Type.Trim().ToLower())
                    {
                        _selectedIndex = i;
                        vm.RowType = SettingsListViewModel.TemplateType.ImageCell;
                        _pickedDeviceType = _deviceTypes[i].Name;
                    }
                    else
                    {
                        vm.RowType = SettingsListViewModel.TemplateType.RowCell;
                    }
                }
                Items.Add(vm);
            }
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so this page can only be left through
        /// BackButton or Submit.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }

        /* ______________________
         * HANDLERS
         * ______________________
         */
        private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (_itemTappedActive == false)
            {
                _itemTappedActive = true;

                if (e.Item == null) return;

                // Tapping the row that is already selected changes nothing.
                if (_selectedIndex != e.ItemIndex)
                {
                    if (_selectedIndex >= 0)
                    {
                        // The whole item is replaced rather than changing RowType in place, so the
                        // collection raises a change and the row is drawn again with the plain
                        // template.
                        Items[_selectedIndex] = new SettingsListViewModel
                        {
                            RowType = SettingsListViewModel.TemplateType.RowCell,
                            Title = _deviceTypes[_selectedIndex].Name,
                            IconSrc = "icon_check",
                        };
                    }

                    Items[e.ItemIndex] = new SettingsListViewModel
                    {
                        RowType = SettingsListViewModel.TemplateType.ImageCell,
                        Title = _deviceTypes[e.ItemIndex].Name,
                        IconSrc = "icon_check",
                    };

                    _selectedIndex = e.ItemIndex;

                    _pickedDeviceType = _deviceTypes[e.ItemIndex].Name;
                    // The device's type follows the pick, so the rebuild in OnAppearing keeps it.
                    _device.deviceVM.Type = _pickedDeviceType;
                }
                _itemTappedActive = false;
            }
            ((ListView)sender).SelectedItem = null;
        }

        private async void Handle_AddDeviceType(object sender, EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;
                // The guard is not cleared here, so OnAppearing clears it when this page shows
                // again after the pushed page closes.
                await Navigation.PushModalAsync(new Home.Tabs.Devices.CreateDeviceType(_appService, true), false);
            }
        }

        public async void BackButton(object sender, EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;

                // The page at Count - 2 is the one directly beneath this modal; the as-cast yields
                // null if it is some other page, and then nothing is copied.
                var vm = Navigation.ModalStack[Navigation.ModalStack.Count - 2] as CommissioningCreateDevice;
                if (vm != null)
                {
                    vm._pickedDeviceType = _pickedDeviceType;
                }

                await Navigation.PopModalAsync(false);
            }
        }

        private async void Submit(object sender, EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;

                // Submit passes the pick back the same way as BackButton before popping.
                var vm = Navigation.ModalStack[Navigation.ModalStack.Count - 2] as CommissioningCreateDevice;
                if (vm != null)
                {
                    vm._pickedDeviceType = _pickedDeviceType;
                }

                await Navigation.PopModalAsync(false);
            }
        }
    }
}
