/*
 * Welcome screen that opens either the login page or the first sign-up step, passing each the app
 * service it was given. On appearing it pads the layout below the iOS safe area, or sets a gray
 * status bar on other platforms, and re-enables the two navigation handlers.
 */
using System;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Login;
using RalteLor.Mobile.Views.Registration;
using Xamarin.Forms;

namespace RalteLor.Mobile.Views
{
    public partial class WelcomePage : ContentPage
    {
        private IAppService _appService;
        /// <summary>
        /// Set by the first tap so repeated taps push only one page, and cleared again in
        /// OnAppearing.
        /// </summary>
        private bool _buttonActive = false;

        public WelcomePage(IAppService appService)
        {
            InitializeComponent();
            NavigationPage.SetHasNavigationBar(this, false);
            _appService = appService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            if (Device.RuntimePlatform == Device.iOS)
            {
                var safeInsets = Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SafeAreaInsets(On<Xamarin.Forms.PlatformConfiguration.iOS>());
                GridLayout.Padding = new Thickness(0, safeInsets.Top, 0, 0);
            }
            else
            {
                App.StatusBarService.SetGrayStatusBarColor();
            }

            // Cleared here so the buttons work again once the user navigates back to this page.
            _buttonActive = false;
        }

		public async void Handle_LoginTapped(object sender, EventArgs e)
		{
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushAsync(new LoginPage(_appService));
            }
        }

		public async void Handle_SignUpTapped(object sender, EventArgs e)
		{
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushAsync(new Step1EnterEmail(_appService));
            }
        }
    }
}
