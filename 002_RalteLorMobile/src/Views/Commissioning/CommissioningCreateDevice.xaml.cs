/*
 * Provides a modal commissioning page where the user enters a name, brand and model, can open a
 * device-type picker, and submits the new device to the device service. A shared _buttonActive
 * flag ignores further taps while a navigation or request is under way. OnAppearing clears it, and
 * so do a failed validation and a failed request. On success, the new device joins the opening
 * page's list as its only checked entry, and this page closes.
 */
namespace RalteLor.Mobile.Views.Commissioning {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using System;
    using System.Collections.Generic;
    using RalteLor.API.Models.MyModlet.ViewModels;
    using RalteLor.Mobile.Models.MobileViewModels;
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class CommissioningCreateDevice : global::Xamarin.Forms.ContentPage {
        
        private RalteLor.Mobile.Services.IAppService _appService;

        /// <summary>
        /// Page that opened this one; on a successful submit, its _userDevices list receives the
        /// created device.
        /// </summary>
        public CommissioningPickDevice _commissioningPickDevice;
        
        public List<DeviceTypeViewModel> _deviceTypes;

        public RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel _deviceViewModel;

        public RalteLor.API.Models.MyModlet.ViewModels.DeviceViewModel _mmDeviceViewModel;

        /// <summary>
        /// When null, both the label and the view model fall back to "Air Conditioner".
        /// </summary>
        public string _pickedDeviceType;

        private bool _buttonActive;
        
        public CommissioningCreateDevice(RalteLor.Mobile.Services.IAppService apps, CommissioningPickDevice commissioningPickDevice) {
            this.InitializeComponent();
            NavigationPage.SetHasBackButton(this, false);
            App.StatusBarService.SetGrayStatusBarColor();
            
            this._appService = apps;
            _commissioningPickDevice = commissioningPickDevice;
        }
        
        protected override void OnAppearing() {
            base.OnAppearing();
            // PickDeviceType leaves the flag set, so clearing it here re-enables the buttons when
            // the page shows again after the type picker closes.
            _buttonActive = false;
            deviceTypeName.Text = _pickedDeviceType == null ? "Air Conditioner" : _pickedDeviceType;
        }
        
        protected override bool OnBackButtonPressed() {
            // Returning true makes the hardware back button do nothing, so leaving goes through
            // BackButton or a successful Submit.
            return true;
        }
        
        public async void PickDeviceType(object sender, EventArgs e)
        {
            if(!_buttonActive)
            {
                _buttonActive = true;
                // Built with the current type before the picker opens; the picker receives this
                // page and can reach these fields through it.
                _mmDeviceViewModel = new RalteLor.API.Models.MyModlet.ViewModels.DeviceViewModel
                {
                    Type = _pickedDeviceType == null ? "Air Conditioner" : _pickedDeviceType
                };
                _deviceViewModel = new RalteLor.Mobile.Models.MobileViewModels.DeviceViewModel(null, _mmDeviceViewModel, null, null, 0, false);

                await this.Navigation.PushModalAsync(new CommissioningPickDeviceType(_appService, this), false);
            }
        }
        
        public async void BackButton(object sender, EventArgs e)
        {
            if(_buttonActive == false)
            {
                _buttonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }

        public async void Submit(object sender, EventArgs e)
        {
            if(!_buttonActive)
            {
                _buttonActive = true;

                // A null or empty name shows the error grid and re-enables the buttons, but a name
                // of only spaces passes this check.
                if(deviceNameEntry.Text == null || deviceNameEntry.Text == "")
                {
                    deviceNameErrorGrid.IsVisible = true;
                    _buttonActive = false;
                }
                else
                {
                    deviceNameErrorGrid.IsVisible = false;

                    CreateDeviceViewModel newDevice = new CreateDeviceViewModel
                    {
                        DeviceName = deviceNameEntry.Text,
                        Type = deviceTypeName.Text,
                        BrandName = brandEntry.Text,
                        ModelName = modelEntry.Text,
                        ChannelPosition = 1
                    };

                    var response = await _appService.DeviceService.CreateDevice(newDevice);

                    // A null status counts as success; any other status keeps the page open and
                    // re-enables the buttons without showing a message.
                    if(response.status == null)
                    {
                        // If the opening page or its list is null, the device is still created and
                        // the page still closes, but no entry is added.
                        if(_commissioningPickDevice?._userDevices != null)
                        {
                            // Unchecking every existing entry first leaves the new device as the
                            // only selected one.
                            foreach(var userDevice in _commissioningPickDevice._userDevices)
                            {
                                userDevice.IsChecked = false;
                            }

                            _commissioningPickDevice._userDevices.Add(new AddDeviceViewModel
                            {
                                DeviceName = newDevice.DeviceName,
                                Brand = newDevice.BrandName,
                                Model = newDevice.ModelName,
                                DeviceType = newDevice.Type,
                                IsChecked = true,
                                DeviceId = response.DeviceId
                            });
                        }

                        await Navigation.PopModalAsync(false);
                    }
                    else
                    {
                        _buttonActive = false;
                    }
                }
            }
        }
    }
}
