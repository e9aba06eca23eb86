/*
 * Runs the first step of a password reset. The submit handler trims the entered email and asks the
 * user service to send a reset. On success it opens the next step as a modal page carrying the
 * email and pops this page. On failure it shows an alert. A flag blocks repeated taps while a
 * request is running.
 */
using System;

using Xamarin.Forms;
using RalteLor.API.Models.Common.Errors;
using RalteLor.Mobile.Services;
using System.Net.Http;
using System.Threading.Tasks;

namespace RalteLor.Mobile.Views.Login
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    public partial class ForgotPassword1 : ContentPage
    {
        IAppService _appService;
        /// <summary>
        /// Set on tap and cleared only on the failure paths or when the page appears again, so taps
        /// during a pending request are ignored.
        /// </summary>
        bool _buttonActive;

        public ForgotPassword1(IAppService appService)
        {
            InitializeComponent();
            _appService = appService;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.StatusBarService.SetDefaultStatusBarColor();

            // Re-enables the button when the user comes back to this page.
            _buttonActive = false;
        }

        public async void SubmitClicked(System.Object sender, System.EventArgs e)
        {
            if(!_buttonActive)
            {
                _buttonActive = true;
                string email = "";
                if (Email.Text != null)
                {
                    email = Email.Text.Trim();
                }
            
                // Whitespace-only input trims to an empty string, so it shows the validation alert
                // and sends no request.
                if (!string.IsNullOrEmpty(email))
                {
                    if (await SendPasswordReset(email))
                    {
                        await this.Navigation.PushModalAsync(new NavigationPage(new ForgotPassword2(_appService, email)));
                        await this.Navigation.PopAsync();
                    }
                    else
                    {
                        await DisplayAlert("Error", "Email not sent!", "OK");
                        _buttonActive = false;
                    }
                }
                else
                {
                    await DisplayAlert("Please enter a valid email", "", "OK");
                    _buttonActive = false;
                }
            }
        }

        async Task<bool> SendPasswordReset(string email)
        {
            LoadingSpinner.IsVisible = true;

            APIError response = null;
            try
            {
                // If this call throws, the response stays null, which counts as a failure below.
                response = await _appService.UserService.SendPasswordReset(email);
            }
            catch (Exception e)
            {
                Console.WriteLine("Error -- DeviceSettings -- " + e.Message);
            }
            LoadingSpinner.IsVisible = false;

            // Success needs a response whose IsError is false; a null response returns false.
            if (response != null && !response.IsError)
            {
                return true;
            }

            return false;
        }
    }
}
