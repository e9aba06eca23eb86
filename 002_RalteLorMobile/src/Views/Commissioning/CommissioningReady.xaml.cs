/*
 * Shows a full-screen commissioning page with no navigation bar and a gray status bar, and ignores
 * the hardware back button. Its two tap handlers share one flag, so only the first tap after each
 * appearance acts: one pushes the getting-started page modally, the other swaps in the home
 * layout.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;

namespace RalteLor.Mobile.Views.Commissioning
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CommissioningReady : ContentPage
    {
        private IAppService _appService;
        /// <summary>
        /// Set by the first tap and cleared in OnAppearing, so returning to this page re-enables
        /// both buttons.
        /// </summary>
        private bool _buttonActive;

        public CommissioningReady(IAppService apps)
        {
            InitializeComponent();

            NavigationPage.SetHasNavigationBar(this, false);
            App.StatusBarService.SetGrayStatusBarColor();

            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            _buttonActive = false;
        }

        protected override bool OnBackButtonPressed()
        {
            // Returning true consumes the back press.
            return true;
        }

        async void NextPage(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await this.Navigation.PushModalAsync(new CommissioningGettingStarted(_appService), false);
            }
        }

        async void CancelButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Assigning MainPage replaces the whole navigation stack instead of pushing onto
                // it.
                Application.Current.MainPage = new HomeLayout(_appService, null);
            }
        }
    }
}
