/*
 * Shows one full-screen commissioning step with its navigation bar hidden and a gray status bar,
 * and gives the user three ways to leave it: forward to Wi-Fi connection, back by popping this
 * modal, or cancel to the home layout. One shared flag blocks repeated taps across all three
 * buttons.
 */
using System;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningGettingStarted2 : ContentPage
    {
        IAppService _appService;
        /// <summary>
        /// Set by the first tap on any button, so later taps do nothing until OnAppearing clears
        /// it.
        /// </summary>
        bool _buttonActive;

        public CommissioningGettingStarted2(IAppService apps)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Clears the flag when the user comes back to this page, for example after the Wi-Fi
            // page is popped, so the buttons work again.
            _buttonActive = false;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true swallows the hardware back press, so only the on-screen buttons leave
            // the page.
            return true;
        }

        async void NextPage(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushModalAsync(new CommissioningConnectWifi(_appService), false);
            }
        }

        async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PopModalAsync(false);
            }
        }

        void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Replaces the whole root page instead of popping, which drops the modal stack.
                Application.Current.MainPage = new HomeLayout(_appService, null);
            }
        }
    }
}
