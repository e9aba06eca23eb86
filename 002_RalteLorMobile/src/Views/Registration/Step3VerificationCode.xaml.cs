/*
 * Registration page that takes an emailed verification code, checks that it is present and six
 * characters long, and sends it to the registration service. If the code is accepted, it goes to
 * the time-zone step or the commercial quick-key step, depending on the registration user type.
 * The _buttonActive flag stops repeat taps from starting a second submission while async work
 * runs. It is cleared on each failure path and each time the page appears.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Services;
using RalteLor.API.Models.Common.Errors;

namespace RalteLor.Mobile.Views.Registration
{
    public partial class Step3VerificationCode : ContentPage
    {
        IAppService _appService;
        /// <summary>
        /// Set for the whole of a submission. It stays set after a successful push, so the button
        /// is only re-enabled through OnAppearing.
        /// </summary>
        bool _buttonActive;


        public Step3VerificationCode(IAppService apps)
        {
            InitializeComponent();

            _appService = apps;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            App.StatusBarService.SetDefaultStatusBarColor();
            // Coming back to this page with back navigation runs this again, which re-enables
            // submitting after an earlier success.
            _buttonActive = false;
        }

        public async void SubmitClicked(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Defaults to empty so that null entry text reaches the "enter the code" alert
                // instead of failing on Trim.
                string code = "";

                if (VerificationCode.Text != null)
                    code = VerificationCode.Text.Trim();
             
                if (await ValidateForm(code))
                {
                    var success = await SendVerificationCode(code);

                    if (success)
                    {
                        if (_appService.RegistrationService.RegistrationUserIsUtility())
                        {
                            // goto timezone because you dont need to set the QuickKey for Non-Commercial
                            await Navigation.PushAsync(new Step7TimeZone(_appService));
                        }
                        else
                        {
                            await Navigation.PushAsync(new Step4CommercialQuickKey(_appService));
                        }
                    }
                    else
                    {
                        _buttonActive = false;
                    }
                }
                else
                {
                    _buttonActive = false;
                }
            }
        }

        async Task<bool> ValidateForm(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                await DisplayAlert("", "Please enter the verification code that was sent to you in an email.", "OK");
                return false;
            }
            // Only the length is checked, after trimming. For example, "12345 " trims to five
            // characters and is rejected, while any six characters pass.
            if (code.Length != 6)
            {
                await DisplayAlert("", "Please enter a valid 6 digit verification code as it appears in your email.", "OK");
                return false;
            }
            return true;
        }
        async Task<bool> SendVerificationCode(string code)
        {
            var verifyCodeResponse = true;
            // The spinner stays visible for the service call and is hidden before any alert is
            // shown.
            LoadingSpinner.IsVisible = true;
            APIError response = null;

            try
            {
                response = await _appService.RegistrationService.ConfirmValidationCode(code);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine($"Error -- Step3VerificationCode -- {ex.Message}");
            }

            LoadingSpinner.IsVisible = false;

            // Only a returned error marked IsError gives an alert with its own Message and a false
            // result.
            if (response != null && response.IsError)
            {
                await DisplayAlert("Error", response.Message, "OK");
                verifyCodeResponse = false;
            }
            return verifyCodeResponse;
        }
    }
}
