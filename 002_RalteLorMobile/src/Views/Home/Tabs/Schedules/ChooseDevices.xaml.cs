using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.API.Models.MyModlet.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ScheduleViewModel = RalteLor.Mobile.Models.MobileViewModels.ScheduleViewModel;
using DeviceViewModel = RalteLor.API.Models.MyModlet.ViewModels.DeviceViewModel;

namespace RalteLor.Mobile.Views.Home.Tabs.Schedules
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseDevices : ContentPage
    {
        public ObservableCollection<SettingsListViewModel> Items { get; set; }
        private IAppService _appService;
        private ScheduleViewModel _schedule;
        private bool _isEditMode;
        private List<DeviceViewModel> _devices;
        private List<int> _selectedDeviceIndexes = new List<int>();
        private List<int> _disabledDevicesIndexes = new List<int>();
        private bool _submitButtonActive;

        public ChooseDevices(IAppService apps, ScheduleViewModel s, bool isEditMode)
        {
            InitializeComponent();
            _appService = apps;
            _schedule = s;
            _isEditMode = isEditMode;

            if (!isEditMode)
            {
                Title = "Choose A Device";
            }
            else
            {
                Title = ScheduleFormatConverters.GetPossessiveName(s.Name) + " Devices";
            }
            Items = new ObservableCollection<SettingsListViewModel>();
            MyListView.ItemsSource = Items;
            LoadDevicesList();
        }

        async void LoadDevicesList()
        {
            LoadingSpinner.IsVisible = true;

            _devices = await _appService.DeviceService.Devices();
            _selectedDeviceIndexes.Clear();
            _disabledDevicesIndexes.Clear();

            if (_devices != null && _devices.Count > 0)
            {
                NoDevicesLabel.IsVisible = false;
                List<API.Models.MyModlet.ViewModels.ScheduleViewModel> schedules = await _appService.ScheduleService.UserSchedules();

                for (int i = 0; i < _devices.Count; i++)
                {
                    SettingsListViewModel row = new SettingsListViewModel
                    {
                        Title = _devices[i].DeviceName,
                        IconSrc = "icon_check"
                    };

                    if (_schedule?.Devices != null && _schedule.Devices.Find(x => x.Id == _devices[i].DeviceId) != null)
                    {
                        _selectedDeviceIndexes.Add(i);
                        row.RowType = SettingsListViewModel.TemplateType.ImageCell;
                    }
                    else
                    {
                        API.Models.MyModlet.ViewModels.ScheduleViewModel x = schedules.FirstOrDefault(z => z.Devices.Select(t => t.Id).Contains(_devices[i].DeviceId));

                        if (x != null)
                        {
                            row.RowType = SettingsListViewModel.TemplateType.DoubleRowTextWithColorCell;
                            row.SubTitle = $"Curent schedule: {x.Name} ";
                            row.IconSrc = null;

                            if (!_isEditMode)
                            {
                                row.BackgroundColor = (Color)Application.Current.Resources["LightWhite"];
                                _disabledDevicesIndexes.Add(i);
                            }
                            else
                            {
                                row.BackgroundColor = (Color)Application.Current.Resources["White"];
                            }
                        }
                        else{
                            row.RowType = SettingsListViewModel.TemplateType.RowCell;
                        }
                    }
                    Items.Add(row);
                }
            }
            else
            {
                NoDevicesLabel.IsVisible = true;
            }

            LoadingSpinner.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _submitButtonActive = false;
        }

        async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            if (e.Item == null)
            {
                return;
            }

            if (_selectedDeviceIndexes.Contains(e.ItemIndex))
            {

                //change the checked circle to unchecked circle
                if (Items[e.ItemIndex].RowType == SettingsListViewModel.TemplateType.ImageCell)
                {
                    Items[e.ItemIndex] = new SettingsListViewModel()
                    {
                        RowType = SettingsListViewModel.TemplateType.RowCell,
                        Title = _devices[e.ItemIndex].DeviceName
                    };
                }
                else
                {
                    SettingsListViewModel oldItem = Items[e.ItemIndex];
                    Items[e.ItemIndex] = new SettingsListViewModel()
                    {
                        RowType = SettingsListViewModel.TemplateType.DoubleRowTextWithColorCell,
                        Title = _devices[e.ItemIndex].DeviceName,
                        SubTitle = oldItem.SubTitle,
                        IconSrc = null
                    };

                }
                _selectedDeviceIndexes.Remove(e.ItemIndex);
            }
            else if (!_disabledDevicesIndexes.Contains(e.ItemIndex))
            {

                //change the unchecked circle to checked circle
                if (Items[e.ItemIndex].RowType == SettingsListViewModel.TemplateType.RowCell)
                {
                    Items[e.ItemIndex] = new SettingsListViewModel()
                    {
                        RowType = SettingsListViewModel.TemplateType.ImageCell,
                        Title = _devices[e.ItemIndex].DeviceName,
                        IconSrc = "icon_check"
                    };
                }
                else
                {
                    SettingsListViewModel oldItem = Items[e.ItemIndex];
                    Items[e.ItemIndex] = new SettingsListViewModel()
                    {
                        RowType = SettingsListViewModel.TemplateType.DoubleRowTextWithColorCell,
                        Title = _devices[e.ItemIndex].DeviceName,
                        SubTitle = oldItem.SubTitle,
                        IconSrc = "icon_check"
                    };
                }
                _selectedDeviceIndexes.Add(e.ItemIndex);
            }

            ((ListView)sender).SelectedItem = null; //de-select the row
        }

        public async void Handle_ButtonTapped(object sender, EventArgs e)
        {
            if(_submitButtonActive == false)
            {
                _submitButtonActive = true;
                //save the list of devices to a schedule object

                _schedule.Devices = new List<SimpleDevice>();
                foreach (int i in _selectedDeviceIndexes)
                    _schedule.Devices.Add(new SimpleDevice() { Id = _devices[i].DeviceId, Name = _devices[i].DeviceName });

                bool result = false;

                //save the schedule
                if (_isEditMode)
                {
                    result = await UpdateSchedule();
                }
                else
                {
                    result = await CreateSchedule();
                }

                //reset the navigation pages stack so that if user press back button when pushed to home tabs page they don't return to this page
                if (result)
                {
                    await DisplayAlert("Saved!", "", "OK");

                    if (Navigation.ModalStack.Any())
                    {
                        HomeLayout nHome = new HomeLayout(_appService, null);
                        Application.Current.MainPage = nHome;
                        var homeTabsMultiPage = ((NavigationPage)nHome.Detail).RootPage as HomeTabsPage;
                        homeTabsMultiPage.CurrentPage = homeTabsMultiPage.Children[3];
                    }
                    else
                    {
                        //change the schedules list whenver the user navigate back
                        ((HomeTabsInterface)Navigation.NavigationStack[0]).OnTabAppearing();
                        await Navigation.PopToRootAsync();
                    }
                }
                else
                {
                    await DisplayAlert("Error", "Changes not saved!", "OK");
                    _submitButtonActive = false;
                }

            }
        }

        async Task<bool> UpdateSchedule()
        {
            LoadingSpinner.IsVisible = true;
            API.Models.Common.Errors.APIError response = null;
            try
            {
                response = await _appService.ScheduleService.UpdateSchedule(_schedule);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error -- DeviceSettings -- " + ex.Message);
            }
            LoadingSpinner.IsVisible = false;
            return response != null && response.IsError == false;
        }

        async Task<bool> CreateSchedule()
        {
            LoadingSpinner.IsVisible = true;
            API.Models.Common.Errors.APIError response = null;
            try
            {
                response = await _appService.ScheduleService.CreateSchedule(_schedule);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error -- DeviceSettings -- " + ex.Message);
            }
            LoadingSpinner.IsVisible = false;
            return response != null && response.IsError == false;
        }
    }
}
