/*
 * Edit form for a device's name, brand and model, filled from the passed view model and saved
 * through the app's device service. The Save handler checks the name, writes the three entries
 * back into the shared device view model, then awaits UpdateDevice, which shows a spinner around
 * the service call. A flag set on the first tap blocks repeat taps until the save fails or the
 * page appears again. On success the root tab is told to refresh and the stack is popped to the
 * root.
 */
using RalteLor.API.Models.Common.Errors;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EditDeviceSettings : ContentPage
    {
        private IAppService _appService;
        private DeviceViewModel _device;
        private bool _submitButtonActive;

        public EditDeviceSettings(IAppService apps, DeviceViewModel d)
        {
            InitializeComponent();
            Title = "Edit " + d.Name;
            _appService = apps;
            _device = d;

            // Return on each entry moves focus to the next one; the last entry scrolls the Save
            // button into view instead.
            DeviceName.ReturnCommand = new Command(() => Brand.Focus());
            Brand.ReturnCommand = new Command(() => Model.Focus());
            Model.ReturnCommand = new Command(() => Scroll.ScrollToAsync(SaveButton, ScrollToPosition.End, false));

            DeviceName.Text = d.Name;
            Brand.Text = d.deviceVM.BrandName ?? "";
            Model.Text = d.deviceVM.ModelName ?? "";
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Re-arms Save each time the page shows, because a successful save leaves the flag
            // set.
            _submitButtonActive = false;
        }

        private async void SubmitClicked(object sender, EventArgs e)
        {
            if (!_submitButtonActive)
            {
                _submitButtonActive = true;
                String name = DeviceName.Text;
                // A null or whitespace-only name is rejected, but an accepted name is stored
                // untrimmed, so " Lamp " keeps its spaces.
                if (name == null || name.Trim().Length == 0)
                {
                    await DisplayAlert("", "Please enter a device name.", "OK");
                    _submitButtonActive = false;
                    return;
                }

                _device.deviceVM.DeviceName = name;
                _device.deviceVM.BrandName = Brand.Text ?? "";
                _device.deviceVM.ModelName = Model.Text ?? "";
                if (await UpdateDevice())
                {
                    await DisplayAlert("Saved!", "", "OK");
                    ((HomeTabsInterface)Navigation.NavigationStack[0]).OnTabAppearing();
                    _appService.EnergyUsageService.EnergyUsageNeedsUpdating = true;
                    await Navigation.PopToRootAsync();
                }
                else
                {
                    await DisplayAlert("Error", "Changes not saved!", "OK");
                    _submitButtonActive = false;
                }
            }
        }

        private async Task<bool> UpdateDevice()
        {
            LoadingSpinner.IsVisible = true;
            APIError response = null;
            try
            {
                response = await _appService.DeviceService.UpdateDevice(_device.deviceVM);
            }
            catch (Exception e)
            {
                // A thrown exception is only logged: response stays null, so the method reports
                // failure.
                Console.WriteLine("Error -- EditDeviceSettings -- " + e.Message);
            }

            LoadingSpinner.IsVisible = false;
            // Success needs both a response and IsError false.
            return response != null && !response.IsError;
        }
    }
}
