/*
 * Finishes registration by signing the new user in with the email and password held by the
 * registration service, then routing them on. A submit, from the button or the back button, logs
 * in, reads mobile preferences and, when asked, offers text notifications before opening the
 * consent form or the home layout. A failed login returns to the navigation root. The
 * _buttonActive flag blocks repeat submits until the page appears again.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.Views.Login;
using RalteLor.Mobile.Views.Home;

namespace RalteLor.Mobile.Views.Registration
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Step9Finish : ContentPage
	{
		IAppService _appService;
		bool _buttonActive = false;

		public Step9Finish(IAppService apps)
		{
			InitializeComponent();
			NavTitle.Text = this.Title;
			NavigationPage.SetHasNavigationBar(this, false);
			_appService = apps;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			App.StatusBarService.SetDefaultStatusBarColor();
			// Re-arms submit when the page shows again, such as after coming back from the consent
			// form, where the flag stays set.
			_buttonActive = false;
		}

		protected override bool OnBackButtonPressed()
		{
			SubmitClicked(null, null);
			// Returning true consumes the back press, so back acts as submit instead of leaving
			// the page.
			return true;
		}

		public async void SubmitClicked(object sender = null, EventArgs e = null)
		{
			if (_buttonActive == false)
			{
				_buttonActive = true;
				LoadingSpinner.IsVisible = true;

				var loginResponse = await _appService.Login(_appService.RegistrationService.RegistrationUserInfo.EmailAddress, _appService.RegistrationService.RegistrationUserInfo.Password);

				if (loginResponse.IsError == false)
				{
					var response = await _appService.UserService.MobilePreferences();
					// A null preferences response goes straight home, like one that asks for no
					// popup.
					if (response != null && response.ShouldShowSmsPopup)
					{
						LoadingSpinner.IsVisible = false;
						var optIn = await DisplayAlert("Get text notifications!", "We would like to be able to send you text message notifications about upcoming Cool Points Hours, as well as delivery notifications or set up reminders for any future smartAC kits you order. We won't send you text messages for any other purpose or share your phone number with a third party.", "Continue", "Close");
						if (optIn == true)
						{
							await Navigation.PushAsync(new SMSConsentForm(_appService));
						}
						else
						{
							LoadingSpinner.IsVisible = false;
							// Replacing MainPage drops this navigation stack, so the user cannot
							// go back into registration.
							Application.Current.MainPage = new HomeLayout(_appService, null);
						}
					}
					else
					{
						Application.Current.MainPage = new HomeLayout(_appService, null);
					}
				}
				else
				{
					LoadingSpinner.IsVisible = false;
					await Navigation.PopToRootAsync();
				}
			}
		}
	}
}
