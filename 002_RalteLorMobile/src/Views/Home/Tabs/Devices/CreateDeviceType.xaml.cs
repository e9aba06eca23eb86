/*
 * A page that takes a device type name, sends it to the device service and, on success, hands the
 * new name back to the page below it before closing. In commissioning mode the page sits on the
 * modal stack, so it updates the previous modal page's device and type list and pops modally.
 * Otherwise it updates the previous page on the navigation stack and pops normally. The shared
 * _buttonActive flag blocks repeated taps while a submit or back navigation runs, and OnAppearing
 * clears it again.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Commissioning;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateDeviceType : ContentPage
    {
        private IAppService _appService;
        private bool _isCommissioning;
        private bool _buttonActive;

        public CreateDeviceType(IAppService apps, bool isCommissioning)
        {
            InitializeComponent();
            _isCommissioning = isCommissioning;
            // Outside commissioning the custom navigation bar is hidden and the standard page
            // title is shown instead.
            if (!_isCommissioning)
            {
                navBarStackLayout.IsVisible = false;
                Title = "Create a Device Type";
            }
            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _buttonActive = false;
        }

        async void SubmitClicked(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                var newTypeName = Name.Text?.Trim();
                // newTypeName is already trimmed, so an entry made only of whitespace becomes
                // empty and lands in the prompt branch.
                if (newTypeName != null && newTypeName.Trim().Length > 0)
                {
                    var success = await Create(newTypeName.Trim());
                    if (success)
                    {
                        if (_isCommissioning)
                        {
                            // Count - 2 is the entry just below this page, that is, the page that
                            // opened it.
                            if (Navigation.ModalStack[Navigation.ModalStack.Count - 2] is CommissioningPickDeviceType previousPage)
                            {
                                previousPage._device.deviceVM.Type = newTypeName;
                                // The new Id is one more than the largest existing Id, so ids 1, 2
                                // and 5 give 6. Max needs the list to be non-empty.
                                previousPage._deviceTypes.Add(new API.Models.MyModlet.ViewModels.DeviceTypeViewModel() { Id = previousPage._deviceTypes.Max(x => x.Id) + 1, Name = newTypeName, UserDefinedType = true });
                            }

                            await Navigation.PopModalAsync();
                        }
                        else
                        {
                            await DisplayAlert("Saved!", "", "OK");

                            //refresh the view he device type page is returning to
                            if (Navigation.NavigationStack[Navigation.NavigationStack.Count - 2] is ChooseDeviceType previousPage)
                            {
                                previousPage.LoadDeviceTypes(newTypeName);
                            }
                            await Navigation.PopAsync();
                        }
                    }
                    else
                    {
                        await DisplayAlert("Error", "Changes not saved!", "OK");
                        // The flag is cleared so the user can correct the input and submit again.
                        _buttonActive = false;
                    }
                }
                else
                {
                    await DisplayAlert("", "Please provide a name for the device type.", "OK");
                    _buttonActive = false;
                }
            }
        }

        public async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PopModalAsync();
            }
        }

        /// <summary>
        /// The spinner covers the service call. A thrown exception leaves response null, so the
        /// result is true only for a non-null response that reports no error.
        /// </summary>
        private async Task<bool> Create(string name)
        {
            LoadingSpinner.IsVisible = true;

            API.Models.Common.Errors.APIError response = null;
            try
            {
                response = await _appService.DeviceService.CreateDeviceType(name);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error -- CreateDeviceType -- " + e.Message);
            }

            LoadingSpinner.IsVisible = false;
            return response != null && !response.IsError;
        }
    }
}
