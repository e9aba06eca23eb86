/*
 * Runs the password step of registration. On submit it trims both entries and checks them in turn:
 * the password is present, 7–40 characters, and has an upper case letter, a lower case letter and
 * a digit; the confirmation must match. The first failed rule shows an alert and stops. If all
 * pass, it asks the registration service to create the user and opens Step9Finish. `_buttonActive`
 * ignores repeated taps while this work runs.
 */
using System;
using System.Linq;
using RalteLor.API.Models.Common.Errors;
using RalteLor.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Registration
{
	public partial class Step8Password : ContentPage
	{
		private IAppService _appService;
		/// <summary>
		/// Set while a submit is running. It is cleared when any step fails and in OnAppearing.
		/// </summary>
		private bool _buttonActive;

		public Step8Password(IAppService apps)
		{
			InitializeComponent();
			_appService = apps;
			// Pressing return in the first entry moves focus to the confirmation entry.
			NewPassword.ReturnCommand = new Command(() => ConfirmPassword.Focus());
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			App.StatusBarService.SetDefaultStatusBarColor();
			// Re-enables submit when this page shows again, such as after navigating back from the
			// next step.
			_buttonActive = false;
		}

		public async void SubmitClicked(object sender, EventArgs e)
		{
			if (_buttonActive) return;

			_buttonActive = true;

			string newPassword = "";
			string confirmPassword = "";
			// Trimming means outer spaces do not count toward the length and do not need to match.
			if(NewPassword.Text != null) newPassword = NewPassword.Text.Trim();
			if(ConfirmPassword.Text != null) confirmPassword = ConfirmPassword.Text.Trim();

			if (await ValidateForm(newPassword, confirmPassword))
			{
				if (await CreateUser(newPassword))
					await Navigation.PushAsync(new Step9Finish(_appService));
				else
					_buttonActive = false;
			}
			else
			{
				_buttonActive = false;
			}
		}

		async System.Threading.Tasks.Task<bool> ValidateForm(string newPassword, string confirmPassword)
		{
			if (string.IsNullOrEmpty(newPassword))
			{
				await DisplayAlert("Please enter a new password", "", "OK");
				return false;
			}

			// For example, "Abc1234" has 7 characters and passes, while "Abc123" has 6 and fails.
			if (newPassword.Length < 7 || newPassword.Length > 40)
			{
				await DisplayAlert("", "Your new password must be between 7 and 40 characters long.", "OK");
				return false;
			}

			if (!newPassword.Any(char.IsUpper) || !newPassword.Any(char.IsLower) || !newPassword.Any(char.IsDigit))
			{
				await DisplayAlert("", "Your new password must contain at least one upper case letter, one lower case letter, and one number.", "OK");
				return false;
			}

			// The comparison is ordinal and case-sensitive, so "Abc1234" and "abc1234" do not
			// match.
			if (string.IsNullOrEmpty(confirmPassword) || !confirmPassword.Equals(newPassword)) {
				await DisplayAlert("Your password confirmation does not match your new password.", "Try re-typing your password to ensure the spelling is correct.", "OK");
				return false;
			}

			return true;
		}

		async System.Threading.Tasks.Task<bool> CreateUser(string newPassword)
		{
			// The spinner is hidden again once the call returns or throws.
			LoadingSpinner.IsVisible = true;

			APIError response = null;
			try
			{
				response = await _appService.RegistrationService.CreateUser(newPassword);
			}
			catch (Exception e)
			{
				System.Console.WriteLine("Error -- Step8Password -- " + e.Message);
			}
			LoadingSpinner.IsVisible = false;

			// Blocks navigation only when the response reports an error, and shows that error's
			// message.
			if (response != null && response.IsError)
			{
				await DisplayAlert("Error", response.Message, "OK");
				return false;
			}

			return true;
		}
	}
}
