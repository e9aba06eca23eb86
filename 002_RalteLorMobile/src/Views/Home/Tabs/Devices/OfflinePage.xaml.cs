/*
 * Shows why a device is offline and offers ways to recover. The constructor fills the header
 * image, the headline, the message and the reconnect button's visibility from the OfflineTypes
 * value passed in, then fills the last-contact labels for the modlet and the remote. Each of the
 * three tap handlers sets its own flag before navigating so that a repeated tap does nothing.
 * OnAppearing clears all three flags, so the buttons work again whenever the page is shown.
 */
using System;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Commissioning;
using RalteLor.Mobile.Views.Home.SideNav;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Devices
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OfflinePage : ContentPage
    {
        #region Data Members
        
        /// <summary>
        /// The constructor switches on these cases; only NoModlet hides the reconnect button.
        /// </summary>
        public enum OfflineTypes { NoModlet, ModletOffline, ThermostatOffline };
        
        IAppService _appService;
        DeviceViewModel _deviceVM;

        /// <summary>
        /// Each flag is set on the first tap of its button and blocks further taps until
        /// OnAppearing resets it.
        /// </summary>
        bool _supportButtonActive, _reconnectButtonActive, _settingsButtonActive;

        #endregion

        #region Constructur

        public OfflinePage(IAppService apps, DeviceViewModel dvm, OfflineTypes offlineTypes)
        {
            InitializeComponent();

            _appService = apps;
            _deviceVM = dvm;

            Title = _deviceVM.Name;

            // There is no default case, so a value outside these three leaves the image, texts and
            // button as the XAML sets them.
            switch(offlineTypes)
            {
                case OfflineTypes.NoModlet:
                    HeaderImage.Source = "device_modlet_offline";
                    HeaderText.Text = "No Modlet";
                    LongMessage.Text = "It looks like this device is not connected to a modlet. Continue to the Device Settings page and add a modlet by tapping on the 'MODLET' menu.";
                    ReconnectButton.IsVisible = false; // there is no device connected, so they're forced to go to settings to add one.
                    break;
                case OfflineTypes.ModletOffline:
                    HeaderImage.Source = "device_modlet_offline";
                    HeaderText.Text = "Modlet is Offline";
                    LongMessage.Text = "Your modlet network is not communicating. Sometimes the modlet can lose connection with the internet momentarily. Please choose one of the following if the modlet doesn’t go back online in a few hours:";
                    ReconnectButton.IsVisible = true;
                    break;
                case OfflineTypes.ThermostatOffline:
                    HeaderImage.Source = "device_remote_offline";
                    HeaderText.Text = "Remote is Offline";
                    LongMessage.Text = "Your remote is not communicating. Please check the batteries, and then choose one of the following:";
                    ReconnectButton.IsVisible = true;
                    break;
            }

            LastModletContact.Text = ScheduleFormatConverters.GetOfflineDeviceLastOnlineTime(_deviceVM);

            // If the view model, thermostat or timestamp is missing, the remote label is left
            // empty rather than saying "Never".
            if(_deviceVM.smartACVM?.Thermostat?.CurrentTemperatureLastUpdated != null)
            {
                var value = _deviceVM.smartACVM.Thermostat.CurrentTemperatureLastUpdated.Value;

                // Timestamps from 2008 or earlier are shown as "Never".
                if(value.Year > 2008)
                {
                    // A timestamp from the last 24 hours is shown in local time with date and
                    // clock, such as "03/14/21 2:05 PM". An older one shows only the date, such as
                    // "03/14/21".
                    if(value > DateTime.UtcNow.AddHours(-24))
                        LastRemoteContact.Text = $"Last remote contact: {value.ToLocalTime().ToString("MM/dd/yy h:mm tt")}";
                    else
                        LastRemoteContact.Text = $"Last remote contact: {value.ToString("MM/dd/yy")}";
                }
                else
                    LastRemoteContact.Text = "Last remote contact: Never";
            }
            else
                LastRemoteContact.Text = "";
        }

        #endregion

        #region Overrides

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // This runs again when the user comes back from a pushed page, so the buttons respond
            // again.
            _supportButtonActive = _reconnectButtonActive = _settingsButtonActive = false;
        }

        #endregion

        #region Events

        async void Handle_SupportButtonTapped(object sender, EventArgs e)
        {
            if (!_supportButtonActive)
            {
                _supportButtonActive = true;

                try
                {
                    // Four Parent steps up from this page is where the code expects the
                    // HomeLayout. A null or non-matching parent throws, the catch logs it, and the
                    // page stays where it is.
                    var layout = (HomeLayout)this.Parent?.Parent?.Parent?.Parent;
                    layout.Detail = new NavigationPage(new SupportPage());
                }
                catch(Exception ex)
                {
                    Console.WriteLine($"Error -- OfflinePage -- Error navigating to Support -- {ex.Message}");
                }
            }
        }

        async void Handle_ReconnectButtonTapped(object sender, EventArgs e)
        {
            if (!_reconnectButtonActive)
            {
                _reconnectButtonActive = true;

                // Replacing MainPage discards the current navigation stack, so the commissioning
                // flow starts fresh instead of being pushed above this page.
                Application.Current.MainPage = new NavigationPage(new CommissioningReady(_appService));
            }
        }

        async void Handle_SettingsButtonTapped(object sender, EventArgs e)
        {
            if(!_settingsButtonActive)
            {
                _settingsButtonActive = true;

                // The settings page is pushed onto this page's stack, so going back returns here,
                // and OnAppearing then clears the flag.
                await Navigation.PushAsync(new DeviceSettings(_appService, _deviceVM));
            }
        }

        #endregion
    }
}
