/*
 * Handles the second step of a password reset, where the user enters the temporary password from
 * their email and a new password twice. The form is checked on the device first, then the stored
 * email and both passwords go to the user service. The _buttonActive flag gates the close and
 * submit handlers so only one dialog or request runs at a time. Each path that stays on the page
 * clears the flag again.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RalteLor.API.Models.Common.Errors;
using RalteLor.Mobile.Services;
using RalteLor.Mobile.ViewHelpers;
using Xamarin.Forms;

namespace RalteLor.Mobile.Views.Login
{
    public partial class ForgotPassword2 : ContentPage
    {
        private readonly IAppService _appService;

		/// <summary>
		/// Set once in the constructor and sent with every submit request.
		/// </summary>
		private string _email;
		private bool _buttonActive;

		public ForgotPassword2(IAppService apps, string email)
		{
			InitializeComponent();
            ToolbarItems.Add(new ToolbarItem("close", "icon_x_white", Handle_CloseTapped));

			_appService = apps;
			_email = email;

			// The return key moves focus from the temporary field to the new field, then to the
			// confirm field.
			TempPassword.ReturnCommand = new Command(() =>
			{
				NewPassword.Focus();
			});

			NewPassword.ReturnCommand = new Command(() =>
			{
				ConfirmPassword.Focus();
			});
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			App.StatusBarService.SetDefaultStatusBarColor();
			// Clearing the lock each time the page appears lets the buttons work again after
			// returning to it.
			_buttonActive = false;
		}

		protected override bool OnBackButtonPressed()
		{
			// Returning true blocks the default back navigation, so the page only closes through
			// the confirmation dialog.
			Handle_CloseTapped();
			return true;
		}

		public async void Handle_CloseTapped()
		{
			if (!_buttonActive)
			{
				_buttonActive = true;
				// DisplayAlert returns true for the accept button, so true here means the user
				// chose to leave.
				var cancel = await DisplayAlert("Are you sure?", "You will need to start over if you leave this page.", "Confirm", "Cancel");
				if (cancel)
				{
					await Navigation.PopModalAsync();
				}
                else
                {
                    _buttonActive = false;
                }
			}
		}

		public async void SubmitClicked(object sender, EventArgs e)
		{
			if (!_buttonActive)
			{
				_buttonActive = true;

				// Null text becomes an empty string, and surrounding spaces are dropped before
				// validation and submission.
				var tempPassword = TempPassword.Text?.Trim() ?? "";
				var newPassword = NewPassword.Text?.Trim() ?? "";
				var confirmPassword = ConfirmPassword.Text?.Trim() ?? "";

				var validInput = await ValidateForm(tempPassword, newPassword, confirmPassword);
				if (validInput)
				{
					var submitted = await SubmitNewPassword(tempPassword, newPassword);
					if (submitted)
					{
						await DisplayAlert("Saved!", "", "OK");
						await Navigation.PopModalAsync();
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

		/// <summary>
		/// Checks run in order and stop at the first failure with one alert; for example, "abc1234"
		/// passes the length check at 7 characters but fails the upper-case check.
		/// </summary>
		private async Task<bool> ValidateForm(string tempPassword, string newPassword, string confirmPassword)
		{
			if (string.IsNullOrEmpty(tempPassword))
			{
				await DisplayAlert("Please enter the password sent to you in an email.", "If you don't see an email from MyModlet at the email you provided, check your spam folder.", "OK");
				return false;
			}
			if (string.IsNullOrEmpty(newPassword))
			{
				await DisplayAlert("Please enter a new password", "", "OK");
				return false;
			}
			if (newPassword.Length < 7 || newPassword.Length > 40)
			{
				await DisplayAlert("", "Your new password must be between 7 and 40 characters long.", "OK");
				return false;
			}
			if (!(newPassword.Any(char.IsUpper) && newPassword.Any(char.IsLower) && newPassword.Any(char.IsDigit)))
			{
				await DisplayAlert("", "Your new password must contain at least one upper case letter, one lower case letter, and one number.", "OK");
				return false;
			}
			if (string.IsNullOrEmpty(confirmPassword) || !confirmPassword.Equals(newPassword))
			{
				await DisplayAlert("Your password confirmation does not match your new password.", "Try re-typing your password to ensure the spelling is correct.", "OK");
				return false;
			}
			return true;
		}

		private async Task<bool> SubmitNewPassword(string tempPassword, string newPassword)
		{
			LoadingSpinner.IsVisible = true;
			// The response stays null if the call throws, and the generic failure branch below
			// treats that as unsaved.
			APIError response = null;

			try
			{
				 response = await _appService.UserService.SubmitNewPassword(_email, tempPassword, newPassword);
			}
			catch (Exception ex)
			{
                Console.WriteLine("Error -- DeviceSettings -- " + ex.Message);
			}
			finally
            {
				LoadingSpinner.IsVisible = false;
            }

			// A wrong temporary password or email gets its own message, and it is checked before
			// the generic error branch.
			if (response?.Type == Definitions.ErrorType.LoginIncorrectTempPasswordOrEmail)
			{
				await DisplayAlert("The temporary password looks incorrect.", "Try checking your email and re-typing the temporary password exactly as it was sent to you. The password is case sensitive.", "OK");
				return false;
			}
			else if (response == null || response.IsError)
			{
				await DisplayAlert("Error", "New password was not saved!", "OK");
				return false;
			}
			else
			{
				// Only reached when the response is non-null and not an error, so this always
				// yields true.
				return response != null && !response.IsError;
			}
		}
    }
}
