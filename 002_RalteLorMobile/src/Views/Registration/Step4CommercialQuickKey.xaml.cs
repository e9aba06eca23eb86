/*
 * Registration page that reads a quick key, requires it to be five characters after trimming,
 * sends it to the registration service, and pushes the commercial account details page when the
 * check passes. _buttonActive is a busy flag shared by the close and submit handlers, so only one
 * of them runs at a time. Any path that ends without leaving the page clears the flag. The
 * hardware back button goes through the same close confirmation.
 */
using System;
using RalteLor.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Registration
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Step4CommercialQuickKey : ContentPage
    {
        IAppService _appService;
        /// <summary>
        /// Set when a close or submit starts. Cleared when it ends on this page or when the page
        /// reappears.
        /// </summary>
        bool _buttonActive = false;

        public Step4CommercialQuickKey(IAppService apps)
        {
            InitializeComponent();

            NavTitle.Text = this.Title;
            NavigationPage.SetHasNavigationBar(this, false);

            _appService = apps;
        }

        #region Overridden Methods
        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.StatusBarService.SetDefaultStatusBarColor();

            // After a successful push the flag stays true, so returning to this page must clear it
            // or both buttons would stay dead.
            _buttonActive = false;
        }

        protected override bool OnBackButtonPressed()
        {
            Handle_CloseTapped();
            // Returning true blocks the default back navigation, so the page only closes if the
            // user confirms the dialog.
            return true;
        }

        public async void Handle_CloseTapped(object sender = null, EventArgs e = null)
        {
            if (_buttonActive) return;

            _buttonActive = true;

            if(await DisplayAlert("Are you sure?", "You will need to start over if you leave this page.", "Confirm", "Cancel"))
            {
                await Navigation.PopToRootAsync();
            }
            else
            {
                _buttonActive = false;
            }
        }
        #endregion

        #region View Events
        public async void SubmitClicked(object sender, EventArgs e)
        {
            if (_buttonActive) return;

            _buttonActive = true;
            string code = "";

            // A null entry leaves code empty, which ValidateForm rejects with the "enter" prompt.
            if (QuickKey.Text != null)
                code = QuickKey.Text.Trim();

            if (await ValidateForm(code))
            {
                if (await SendQuickKey(code))
                {
                    await Navigation.PushAsync(new Step6CommercialAccountDetails(_appService));
                }
                else
                    _buttonActive = false;
            }
            else
                _buttonActive = false;
        }
        #endregion

        #region Helper Methods
        async System.Threading.Tasks.Task<bool> ValidateForm(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                await DisplayAlert("", "Please enter your 5 digit quick key.", "OK");
                return false;
            }

            // Only the length is checked: "  12345 " trims to "12345" and passes.
            if(code.Length != 5)
            {
                await DisplayAlert("", "Please enter a valid 5 digit quick key.", "OK");
                return false;
            }

            return true;
        }

        async System.Threading.Tasks.Task<bool> SendQuickKey(string code)
        {
            LoadingSpinner.IsVisible = true;
            RalteLor.API.Models.Common.Errors.APIError response = null;

            try
            {
                response = await _appService.RegistrationService.CheckQuickKey(code);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("Error -- Step4CommercialQuickKey -- " + e.Message);
            }

            // The spinner is hidden whether or not the call threw.
            LoadingSpinner.IsVisible = false;

            if (response != null && response.IsError)
            {
                // An invalid key pushes step 5 and returns false, so SubmitClicked clears the busy
                // flag and does not push step 6.
                if (response.Type == RalteLor.API.Models.Common.Errors.Definitions.ErrorType.InvalidQuickKey)
                {
                    await Navigation.PushAsync(new Step5CommercialRegistrationKey(_appService));
                    return false;
                }
                else
                {
                    await DisplayAlert("Error", response.Message, "OK");
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
