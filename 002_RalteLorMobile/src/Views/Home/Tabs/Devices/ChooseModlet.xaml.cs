/*
 * Lets the user choose which smart AC modlet is linked to a device, then saves that choice. The
 * constructor starts an async load of the smart ACs. It builds one list row per entry and marks
 * the row whose modlet id matches the device's current modlet. Tapping a row replaces the old and
 * new rows with fresh view models and records the choice in _selectedIndex. Submitting writes the
 * chosen modlet id into the device view model and sends the update. On success it refreshes the
 * root tab and pops back to it. Boolean flags block repeated taps and are cleared whenever the
 * page appears.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using RalteLor.API.Models.Common.Errors;
using RalteLor.API.Models.MyModlet.ViewModels;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DeviceViewModel = RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel;

namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseModlet : ContentPage
    {
        private IAppService _appService;
        private DeviceViewModel _device;
        private List<SmartACViewModel> _smartACs;
        /// <summary>
        /// A value of -1 means no row is chosen, and submit refuses to save while it is negative.
        /// The index is used for both Items and _smartACs, which line up because each smart AC adds
        /// one row in the same order.
        /// </summary>
        private int _selectedIndex = -1;
        /// <summary>
        /// These three flags stop repeated taps from running a handler again; OnAppearing clears
        /// all of them.
        /// </summary>
        private bool _itemTappedActive;
        private bool _addModletButtonActive;
        private bool _submitButtonActive;

        public ObservableCollection<SettingsListViewModel> Items { get; set; }

        public ChooseModlet(IAppService apps, DeviceViewModel d)
        {
            InitializeComponent();

            Title = ScheduleFormatConverters.GetPossessiveName(d.Name) + " Modlet";
            _appService = apps;
            _device = d;
            Items = new ObservableCollection<SettingsListViewModel>();
            MyListView.ItemsSource = Items;
            // LoadModletsList is async void, so the constructor returns before the list is filled
            // and the rows appear later.
            LoadModletsList();
        }

        private async void LoadModletsList()
        {
            LoadingSpinner.IsVisible = true;

            _smartACs = await _appService.DeviceService.SmartACs();

            // A null or empty result shows the no-modlets label and adds no rows, leaving
            // _selectedIndex at -1.
            if (_smartACs != null && _smartACs.Count > 0)
            {
                NoModletsLabel.IsVisible = false;

                for (var i = 0; i < _smartACs.Count; i++)
                {
                    var vm = new SettingsListViewModel
                    {
                        Title = _smartACs[i].Modlet?.ModletName,
                        IconSrc = "icon_check"
                    };

                    // Check if device previously had a modlet selected, then highlight/select it
                    if (_device?.smartACVM?.Modlet != null && _smartACs[i].Modlet != null && _smartACs[i].Modlet.ModletId == _device.smartACVM.Modlet.ModletId)
                    {
                        // If several entries share the device's modlet id, every match gets the
                        // ImageCell template but _selectedIndex keeps the last one.
                        _selectedIndex = i;
                        vm.RowType = SettingsListViewModel.TemplateType.ImageCell;
                    }
                    else
                    {
                        vm.RowType = SettingsListViewModel.TemplateType.RowCell;
                    }

                    Items.Add(vm);
                }
            }
            else
            {
                NoModletsLabel.IsVisible = true;
            }

            LoadingSpinner.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            _itemTappedActive = false;
            _addModletButtonActive = false;
            _submitButtonActive = false;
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

                // If different modlet is selected
                if (_selectedIndex != e.ItemIndex)
                {
                    // Unactive old modlet
                    if (_selectedIndex >= 0)
                    {
                        // Setting an ObservableCollection slot raises a Replace change, so the
                        // ListView redraws that row with the new template.
                        Items[_selectedIndex] = new SettingsListViewModel
                        {
                            RowType = SettingsListViewModel.TemplateType.RowCell,
                            Title = _smartACs[_selectedIndex].Modlet?.ModletName,
                            IconSrc = "icon_check"
                        };
                    }

                    // Active new modlet
                    Items[e.ItemIndex] = new SettingsListViewModel
                    {
                        RowType = SettingsListViewModel.TemplateType.ImageCell,
                        Title = _smartACs[e.ItemIndex].Modlet?.ModletName,
                        IconSrc = "icon_check"
                    };

                    // Tapping the row that is already selected changes nothing, so a selection
                    // can't be cleared by tapping.
                    _selectedIndex = e.ItemIndex;
                }

                _itemTappedActive = false;
            }

            ((ListView)sender).SelectedItem = null;
        }

        public async void Handle_AddModletTapped(object sender, EventArgs e)
        {
            if (!_addModletButtonActive)
            {
                _addModletButtonActive = true;
                // This swaps the whole main page for a new navigation stack that starts at
                // commissioning, instead of pushing onto the current stack.
                Application.Current.MainPage = new NavigationPage(new Commissioning.CommissioningReady(_appService));
            }
        }

        public async void Handle_ButtonTapped(object sender, EventArgs e)
        {
            if (!_submitButtonActive)
            {
                _submitButtonActive = true;

                if (_smartACs != null && _smartACs.Count > 0 && _selectedIndex >= 0)
                {
                    // Only the device view model's modlet id changes here, and UpdateModlet sends
                    // it. If the save fails, the new id stays in _device.deviceVM.
                    _device.deviceVM.ModletId = _smartACs[_selectedIndex].Modlet.ModletId;

                    // On success, the first page on the navigation stack is cast to
                    // HomeTabsInterface and its OnTabAppearing runs before popping back to it.
                    if (await UpdateModlet())
                    {
                        await DisplayAlert("Saved!", "", "OK");
                        
                        ((HomeTabsInterface)Navigation.NavigationStack[0]).OnTabAppearing();
                        await Navigation.PopToRootAsync();
                    }
                    else
                    {
                        await DisplayAlert("Error", "Changes not saved!", "OK");
                        // Clearing the flag here lets the user press submit again after a failed
                        // save.
                        _submitButtonActive = false;
                    }
                }
                else
                {
                    await DisplayAlert("", "Please select a modlet.", "OK");
                    _submitButtonActive = false;
                }
            }
        }

        /// <summary>
        /// Returns true only when the service returns a non-null APIError whose IsError is false. A
        /// thrown exception is written to the console and, like a null response, counts as failure.
        /// The spinner is hidden either way.
        /// </summary>
        async Task<bool> UpdateModlet()
        {
            LoadingSpinner.IsVisible = true;
            APIError response = null;

            try
            {
                response = await _appService.DeviceService.UpdateDevice(_device.deviceVM);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error -- DeviceSettings -- " + e.Message);
            }

            LoadingSpinner.IsVisible = false;
            return response != null && !response.IsError;
        }
    }
}
