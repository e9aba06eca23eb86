namespace RalteLor.Mobile.Views.Commissioning.TroubleshootingPages
{
    using RalteLor.Mobile.Services;
    using RalteLor.Mobile.Views.Home;
    using System;
    using System.Linq;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TroubleshootingNoSpin : ContentPage
    {
        /// <summary>
        /// Allows app servvice functions to be used
        /// </summary>
        private IAppService _appService;

        /// <summary>
        /// Ensures button is only pressed once
        /// </summary>
        private bool _buttonActive;

        /// <summary>
        /// Initializes a new instance of the <see cref="TroubleshootingNoSpin"/> class.
        /// </summary>
        /// <param name="apps">Used for app service functions</param>
        public TroubleshootingNoSpin(IAppService apps)
        {
            // Builds the controls declared in the XAML, including the tap recognizers that call
            // the handlers below, so it has to run before anything touches the page's elements.
            InitializeComponent();

            // The navbar draws its own back icon wired to BackButton, so the platform back button
            // is hidden to keep every way out going through the _buttonActive guard.
            NavigationPage.SetHasBackButton(this, false);

            // Display status bar as dark grey
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Re-arms the buttons whenever the page is shown again, for example after a page
            // pushed from here is popped. Without this, every handler would stay locked once one
            // of them had fired.
            _buttonActive = false;
        }

        /// <summary>
        /// If the commissioning process gets exited go back to the home screen
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                // Set before the alert is awaited so further taps on any button are ignored while
                // the dialog is open.
                _buttonActive = true;

                var result = await DisplayAlert("Exit Commissioning", "Are you sure you want to exit commissioning?", "Yes", "No");
                {
                    if (result)
                    {
                        // Replacing MainPage drops the whole modal commissioning stack at once
                        // instead of popping each page.
                        Application.Current.MainPage = new HomeLayout(_appService, null);
                    }
                    else
                    {
                        // Only a "No" answer releases the guard; after "Yes" the page is
                        // discarded, so the guard never needs resetting.
                        _buttonActive = false;
                    }
                }
            }
        }

        /// <summary>
        /// Go back to the previous commissioning page
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }

        /// <summary>
        /// Hadles the click of the okay button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Handle_Okay(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                // Determine which commissioning page is performed next
                var nextPage = Navigation.ModalStack.First(x => x.Title == "CommissioningEnterWifiPassword");
                // FirstOrDefault gives null when either page is absent from the stack, and the
                // pattern matches below then simply fail. The First call above, by contrast,
                // throws if no page with that title is on the stack.
                var addDevicePage = Navigation.ModalStack.FirstOrDefault(x => x.Title == "CommissioningAddDevice");
                var configureModletPage = Navigation.ModalStack.FirstOrDefault(x => x.Title == "CommissioningConfigureModlet");

                // Commissioning Enter WiFi Password Page
                if (nextPage as CommissioningEnterWiFiPassword is CommissioningEnterWiFiPassword commissioningEnterPassword)
                {
                    // A failed Wi-Fi search is retried from the password page. Otherwise the
                    // firmware check is rerun on whichever page matches the rejoin state.
                    if (commissioningEnterPassword.searchForWifiFailed)
                    {
                        // The loader is pushed modally before the async call, so it covers this
                        // page while the search or check runs.
                        await Navigation.PushModalAsync(new LoaderPage(true), false);
                        await commissioningEnterPassword.SearchForWifiModlet();
                    }
                    else
                    {
                        if (configureModletPage as CommissioningConfigureModlet is CommissioningConfigureModlet commissioningConfigureModlet && commissioningConfigureModlet._searchForWifiModletResponse.IsRejoin)
                        {
                            await Navigation.PushModalAsync(new LoaderPage(true), false);
                            await commissioningConfigureModlet.CheckForUpdatedModlet();
                        }
                        else if (addDevicePage as CommissioningAddDevice is CommissioningAddDevice commissioningAddDevice && !commissioningAddDevice._searchForWifiModletResponse.IsRejoin)
                        {
                            await Navigation.PushModalAsync(new LoaderPage(true), false);
                            await commissioningAddDevice.CheckForUpdatedModlet();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Goes to the support page
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        private async void Handle_ContactSupport(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // The support page opens inside a fresh HomeLayout, so leaving for support also
                // ends commissioning.
                Application.Current.MainPage = new HomeLayout(_appService, new Views.Home.SideNav.SupportPage());
            }
        }
    }
}
