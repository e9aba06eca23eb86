/*
 * Registration page that lets the user go on to the verification-code page, leave registration
 * after confirming an alert, or open mail and phone links. One `_buttonActive` flag, cleared
 * whenever the page appears, ignores repeated taps while an alert or navigation is pending.
 */
using System;
using RalteLor.Mobile.Services;
using Xamarin.Forms;

namespace RalteLor.Mobile.Views.Registration
{
    public partial class Step2EmailSent : ContentPage
    {
        private IAppService _appService;
        private bool _buttonActive;

        public Step2EmailSent(IAppService apps)
        {
            InitializeComponent();
            // The built-in navigation bar is hidden below, so the page title is shown in the
            // custom header.
            NavTitle.Text = Title;
            NavigationPage.SetHasNavigationBar(this, false);
            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            App.StatusBarService.SetDefaultStatusBarColor();
            // Re-enables taps when coming back here, for example after popping from step 3, since
            // `SubmitClicked` left the flag set.
            _buttonActive = false;
        }

        protected override bool OnBackButtonPressed()
        {
            Handle_CloseTapped();
            // Returning true cancels the default back navigation.
            return true;
        }

        public async void Handle_CloseTapped(object sender = null, EventArgs e = null)
        {
            if (_buttonActive)
                return;

            _buttonActive = true;
            var result = await DisplayAlert("Are you sure?", "You will need to start over if you leave this page.", "Confirm", "Cancel");

            if (result)
            {
                await Navigation.PopToRootAsync();
            }
            else
            {
                // On cancel the flag is cleared.
                _buttonActive = false;
                return;
            }
        }

        public async void Handle_EmailTapped(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("mailto:support@helpdesk.example"));
        }

        public async void Handle_PhoneTapped(object sender, EventArgs e)
        {
            Device.OpenUri(new Uri("tel:18005550100"));
        }

        public async void SubmitClicked(object sender, EventArgs e)
        {
            if (_buttonActive)
                return;

            _buttonActive = true;
            await Navigation.PushAsync(new Step3VerificationCode(_appService));
        }
    }
}
