/*
 * Shows the devices held by the CommissioningAddDevice page as a single-choice list, lets the user
 * check one, and writes copies of the list back to that page when leaving. OnAppearing builds
 * Items from _userDevices and points _selectedIndex at the checked row. Handle_ItemTapped moves
 * the check by swapping row templates. Submit and BackButton copy the list back and close the
 * modal. _buttonActive stays set after one button press until the next OnAppearing, so each
 * appearance starts at most one navigation. CreateDevice opens a creation page and passes it this
 * page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningPickDevice : ContentPage
    {
        private IAppService _appService;
        public List<AddDeviceViewModel> _userDevices;
        public CommissioningAddDevice _commissioningAddDevice;
        public AddDeviceViewModel _pickedDevice;

        public ObservableCollection<SettingsListViewModel> Items { get; set; }
        /// <summary>
        /// Index of the checked row, kept in step between Items and _userDevices; -1 until
        /// OnAppearing finds a checked device.
        /// </summary>
        private int _selectedIndex = -1;

        bool _itemTappedActive = false;

        bool _buttonActive = false;

        public CommissioningPickDevice(IAppService apps, CommissioningAddDevice commissioningAddDevice)
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
            _commissioningAddDevice = commissioningAddDevice;

            Items = new ObservableCollection<SettingsListViewModel>();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Cleared on every appearance so taps and buttons work again after returning from the
            // page opened by CreateDevice.
            _itemTappedActive = false;
            _buttonActive = false;

            
            // Taken from the parent page only on the first appearance; later appearances reuse
            // this same list, so checks made here are kept.
            if (_userDevices == null)
            {
                _userDevices = _commissioningAddDevice.userDevices;
                if(_userDevices == null)
                {
                    _userDevices = new List<AddDeviceViewModel>();
                }
            }

            if (_userDevices.Any())
            {
                noDevicesLabel.IsVisible = false;
                Items.Clear();

                // When no device is checked, the first one becomes the default, e.g. three
                // unchecked devices give _selectedIndex 0.
                if(!_userDevices.Any(x => x.IsChecked))
                {
                    _userDevices[0].IsChecked = true;
                }

                for (int i = 0; i < _userDevices.Count; i++)
                {
                    SettingsListViewModel newListItem = new SettingsListViewModel() { Title = _userDevices[i].DeviceName, SubTitle = _userDevices[i].DeviceType, IconSrc = "icon_check" };
                    // RowType picks the row template: ImageCell marks the checked device and
                    // RowCell marks the others.
                    if (_userDevices[i].IsChecked)
                    {
                        _selectedIndex = i;
                        newListItem.RowType = SettingsListViewModel.TemplateType.ImageCell;
                    }
                    else
                    {
                        newListItem.RowType = SettingsListViewModel.TemplateType.RowCell;
                    }
                    Items.Add(newListItem);
                }

                MyListView.ItemsSource = Items;
            }
            else
            {
                noDevicesLabel.IsVisible = true;
            }


        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true swallows the hardware back press, so the page closes only through
            // BackButton or Submit.
            return true;
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (!_itemTappedActive)
            {
                _itemTappedActive = true;
                if (e.Item == null)
                    return;

                // Tapping the row that is already checked changes nothing. E.g. with row 2
                // checked, tapping row 0 turns row 2 into a RowCell and row 0 into an ImageCell,
                // and sets _selectedIndex to 0.
                if (_selectedIndex != e.ItemIndex)
                {
                    if (_selectedIndex >= 0)
                    {
                        // Rows are replaced with new objects rather than edited in place, so the
                        // ObservableCollection raises a replace and the list redraws that row with
                        // its new template.
                        Items[_selectedIndex] = new SettingsListViewModel() { RowType = SettingsListViewModel.TemplateType.RowCell, Title = _userDevices[_selectedIndex].DeviceName, SubTitle = _userDevices[_selectedIndex].DeviceType, IconSrc = "icon_check" };
                        _userDevices[_selectedIndex].IsChecked = false;
                    }
                    Items[e.ItemIndex] = new SettingsListViewModel() { RowType = SettingsListViewModel.TemplateType.ImageCell, Title = _userDevices[e.ItemIndex].DeviceName, SubTitle = _userDevices[e.ItemIndex].DeviceType, IconSrc = "icon_check" };
                    _selectedIndex = e.ItemIndex;
                    _userDevices[_selectedIndex].IsChecked = true;
                }
                _itemTappedActive = false;
            }

            ((ListView)sender).SelectedItem = null; //de-select the row
        }

        public async void CreateDevice(object sender, System.EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushModalAsync(new CommissioningCreateDevice(_appService, this), false);
            }
        }

        public async void Submit(object sender, System.EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Hands the parent new AddDeviceViewModel objects rather than the instances this
                // page keeps editing.
                _commissioningAddDevice.userDevices = _userDevices.Select(x => new AddDeviceViewModel { DeviceName = x.DeviceName, DeviceType = x.DeviceType, IsChecked = x.IsChecked, Brand = x.Brand, Model = x.Model, DeviceId = x.DeviceId }).ToList(); ;

                await Navigation.PopModalAsync(false);
            }
        }

        public async void BackButton(object sender, System.EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                // Writes back only when the list was filled, so with no devices the parent's list
                // is left unchanged.
                if (Items != null && Items.Count > 0)
                {
                    _commissioningAddDevice.userDevices = _userDevices.Select(x => new AddDeviceViewModel { DeviceName = x.DeviceName, DeviceType = x.DeviceType, IsChecked = x.IsChecked, Brand = x.Brand, Model = x.Model, DeviceId = x.DeviceId }).ToList();
                }

                await Navigation.PopModalAsync(false);
            }
        }
    }
}
