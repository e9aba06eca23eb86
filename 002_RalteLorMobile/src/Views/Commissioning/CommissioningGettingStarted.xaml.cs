/*
 * A commissioning page that hides the navigation bar, grays the status bar and lets the user move
 * forward, go back or cancel to the home layout. One shared flag blocks repeated taps, and the
 * system back press is swallowed.
 */
using System;
using RalteLor.Mobile.Views.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningGettingStarted
    {
        readonly RalteLor.Mobile.Services.IAppService _appService;
        public CommissioningGettingStarted(RalteLor.Mobile.Services.IAppService apps)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            App.StatusBarService.SetGrayStatusBarColor();
            _appService = apps;
        }

        /// <summary>
        /// The first tap on any button sets this, ignoring later taps; OnAppearing clears it so the
        /// buttons work again when the page reappears.
        /// </summary>
        bool _buttonActive      =   false;
        protected override void OnAppearing()
        {
            base.OnAppearing();
            _buttonActive   =   false;
        }
        
        async void NextPage(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushModalAsync(new CommissioningGettingStarted2(_appService), false);
            }
        }

        protected override bool OnBackButtonPressed() 
        {
            // Returning true marks the press handled, so the page does not close this way.
            return true;
        }

        async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }

        async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Replacing the root page discards the whole modal stack instead of popping.
                Application.Current.MainPage = new HomeLayout(_appService, null);
            }
        }
    }
}
