/*
 * Troubleshooting page for a commissioning step that has no internet connection, with three
 * buttons that share one tap guard. Cancel asks for confirmation and then replaces the app's root
 * with the home layout. Okay finds earlier commissioning pages on the modal stack by title and
 * reruns their Wi-Fi search or update check behind a loader. Contact Support opens the home layout
 * showing the support page.
 */
using System;
using System.Linq;
using RalteLor.Mobile.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning.TroubleshootingPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NoInternet : ContentPage
    {
        IAppService _appService;
        /// <summary>
        /// Set by the first tap on any button so later taps are ignored; cleared only when the page
        /// appears again or the exit dialog is declined.
        /// </summary>
        bool _buttonActive;

        public NoInternet(IAppService apps)
        {
            InitializeComponent();
            // Hides the navigation back button, so the page's own buttons are the only way to
            // leave it.
            NavigationPage.SetHasBackButton(this, false);
            App.StatusBarService.SetGrayStatusBarColor();
            _appService = apps;

        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Re-arms the buttons each time the page is shown, for example after a loader pushed
            // from here is popped.
            _buttonActive = false;
        }
        async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                var answer = await DisplayAlert("Exit Commissioning", "Are you sure you want to exit commissioning?", "Yes", "No");
                if (answer)
                {
                    // Setting a new MainPage drops the whole modal stack, which ends
                    // commissioning.
                    App.Current.MainPage = new Views.Home.HomeLayout(_appService, null);
                }
                else 
                {
                    _buttonActive = false;
                }
            }
        }

        async void Handle_Okay(object sender, System.EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Expects the password page on the modal stack; First throws if no page has this
                // title.
                var commissioningEnterPage = Navigation.ModalStack.First(x => x.Title == "CommissioningEnterWifiPassword");
                
                if (commissioningEnterPage is CommissioningEnterWiFiPassword commissioningEnterPassword)
                {
                    // A failed Wi-Fi search is retried; otherwise the update check is retried on
                    // whichever page matches its rejoin state.
                    if (commissioningEnterPassword.searchForWifiFailed == true){
                        await Navigation.PushModalAsync(new Views.Home.LoaderPage(true), false);
                        await commissioningEnterPassword.SearchForWifiModlet();
                    }else
                    {
                        var commissioningConfigurePage = Navigation.ModalStack.FirstOrDefault(x => x.Title == "CommissioningConfigureModlet");
                        var commissioningAddDevice = Navigation.ModalStack.FirstOrDefault(x => x.Title == "CommissioningAddDevice");
                        // The configure page is used only for rejoins and the add-device page only
                        // for non-rejoins; if neither matches, no retry runs.
                        if (commissioningConfigurePage is CommissioningConfigureModlet commissioningConfigureModlet && commissioningConfigureModlet._searchForWifiModletResponse.IsRejoin == true)
                        {
                            await Navigation.PushModalAsync(new Views.Home.LoaderPage(true), false);
                            await commissioningConfigureModlet.CheckForUpdatedModlet();
                        }
                        else if (commissioningAddDevice is CommissioningAddDevice commissioningAddDevice2 && commissioningAddDevice2._searchForWifiModletResponse.IsRejoin == false)
                        {
                            await Navigation.PushModalAsync(new Views.Home.LoaderPage(true), false);
                            await commissioningAddDevice2.CheckForUpdatedModlet();
                        }
                    }
                }
            }
        }
        async void Handle_ContactSupport(object sender, System.EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                App.Current.MainPage = new Views.Home.HomeLayout(_appService, new Views.Home.SideNav.SupportPage());
            }
        }
    }
}
