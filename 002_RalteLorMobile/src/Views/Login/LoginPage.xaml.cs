/*
 * Drives a sign-in screen that requires non-blank text in both fields, calls the app service's
 * Login, then reads the user's mobile preferences to decide whether to offer an SMS consent prompt
 * before making the home layout the main page. One _buttonActive flag blocks repeat taps on both
 * submit and forgot-password. It is cleared in OnAppearing and after each failed attempt, but
 * stays set once the page navigates away.
 */
using RalteLor.Mobile.ViewHelpers;
using System;
using Xamarin.Forms;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Home;

namespace RalteLor.Mobile.Views.Login
{
	public partial class LoginPage : ContentPage
	{
        IAppService _appService;
        bool isPassword = true;
        /// <summary>
        /// Set before any await so a second tap during the await is ignored; reset in OnAppearing
        /// so the buttons work again when this page reappears after a pushed page is popped.
        /// </summary>
        bool _buttonActive;
        public LoginPage (IAppService apps)
		{
			InitializeComponent ();
            _appService = apps;

            // Return in the username entry moves focus to the password entry instead of
            // submitting.
            Username.ReturnCommand = new Command(() =>
            {
                Password.Focus();
            });
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            App.StatusBarService.SetDefaultStatusBarColor();

            _buttonActive = false;
        }

        public async void Handle_ForgotTapped(object sender, object eventArgs)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                await Navigation.PushAsync(new ForgotPassword1(_appService));
            }
        }

        /// <summary>
        /// isPassword mirrors Password.IsPassword; each call flips both and sets the label to name
        /// the next action.
        /// </summary>
        public async void TogglePasswordVisibility(object sender, EventArgs e)
        {
            if (isPassword)
            {
                Password.IsPassword = false;
                isPassword = false;
                ShowPasswordLabel.Text = "Hide Password";
            }
            else
            {
                Password.IsPassword = true;
                isPassword = true;
                ShowPasswordLabel.Text = "Show Password";
            }
        }

        async void SubmitClicked(object sender, EventArgs e)
		{
            if (!_buttonActive)
            {
                _buttonActive = true;

                string username = Username.Text;
                string password = Password.Text;

                // Trim is used only for this check, so the untrimmed values are what Login
                // receives; a field of only spaces counts as empty.
                if (username != null && password != null && username.Trim().Length > 0 && password.Trim().Length > 0)
                {
                    LoadingSpinner.IsVisible = true;
                    try
                    {
                        var resp = await _appService.Login(username, password);

                        // A null response is handled like an error response, and the alert then
                        // shows an empty message.
                        if (resp != null && !resp.IsError)
                        {
                            var user = await _appService.UserService.MobilePreferences();

                            // Null preferences skip the popup and go straight home.
                            if (user != null && user.ShouldShowSmsPopup)
                            {
                                LoadingSpinner.IsVisible = false;
                                bool result = await DisplayAlert("Get text notifications!", "We would like to be able to send you text message notifications about upcoming Cool Points Hours, as well as delivery notifications or set up reminders for any future smartAC kits you order. We won't send you text messages for any other purpose or share your phone number with a third party.", "Continue", "Close");

                                if (result)
                                {
                                    await Navigation.PushAsync(new SMSConsentForm(_appService));
                                }
                                else
                                {
                                    // The spinner is shown again while the home layout is built,
                                    // and _buttonActive stays set because this page is being
                                    // replaced.
                                    LoadingSpinner.IsVisible = true;

                                    Application.Current.MainPage = new HomeLayout(_appService, null);
                                }
                            }
                            else
                            {
                                Application.Current.MainPage = new HomeLayout(_appService, null);
                            }                    
                        } else
                        {
                            LoadingSpinner.IsVisible = false;
                            await DisplayAlert("Error", resp?.Message ?? "", "OK");
                            _buttonActive = false;
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception from Login or MobilePreferences ends here with a generic
                        // message; the exception itself is not shown.
                        LoadingSpinner.IsVisible = false;
                        await DisplayAlert("Error", "Unable to sign in. Please try again.", "OK");
                        _buttonActive = false;
                    }
                }
                else
                {
                    // The spinner was never shown on this path, so only the flag needs resetting.
                    await DisplayAlert("", "Please provide both a username and password.", "OK");
                    _buttonActive = false;
                }
            }
		}
	}
}
