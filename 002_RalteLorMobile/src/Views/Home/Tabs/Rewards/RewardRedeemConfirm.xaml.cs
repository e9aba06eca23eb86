/*
 * Confirms a reward redemption in Xamarin.Forms. The constructor stores the amount, points, SKU
 * and local-deal flag, then starts a load that prefills the recipient email from the current user.
 * Submit trims the password and email fields, validates them and calls the rewards service. On a
 * successful response it pushes the validation page with the order reference and recipient email.
 * A shared _buttonActive flag ignores repeated back or submit taps until a failure resets it or
 * the page appears again.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Rewards
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RewardRedeemConfirm : ContentPage
	{
		private Services.IAppService _appService;
		private int _dollarAmount;
		private int _pointsAmount;
		private string _sku;
		private bool _isLocalDeal;
		private string _responseRecipient;
		private string _confirmation;
		/// <summary>
		/// Set on the first tap of back or submit; cleared when validation or redemption fails, or
		/// by OnAppearing.
		/// </summary>
		private bool _buttonActive;

		public RewardRedeemConfirm(Services.IAppService apps, int dollarAmount, int pointsAmount, string sku, bool isLocalDeal)
		{
			InitializeComponent();

			_appService = apps;
			_dollarAmount = dollarAmount;
			_pointsAmount = pointsAmount;
			_sku = sku;
            _isLocalDeal = isLocalDeal;
			// LoadPage is async void, so the constructor returns before the user lookup finishes,
			// and its exceptions are not observed here.
			LoadPage();
		}



        private async void LoadPage()
        {
            var user = await _appService.UserService.User();
            if(user?.Email != null)
            {
                EmailEntry.Text = user.Email;
            }
            LoadingSpinner.IsVisible = false;
        }

		protected override void OnAppearing()
		{
			base.OnAppearing();
			// Success paths leave the flag set, so this re-enables the buttons when the user comes
			// back to this page.
			_buttonActive = false;
		}

		public async void ChangeRecipient(object s, object e)
		{
			// Enabling the email field is what later switches ValidateForm into the confirm-email
			// checks.
			EmailEntry.IsEnabled = true;
			ChangeRecipientLabel.IsVisible = true;
			ConfirmRecipientEntry.IsVisible = true;
		}

		public async void BackButton(object sender, EventArgs e)
		{
			if (!_buttonActive)
			{
				_buttonActive = true;
				await Navigation.PopAsync();
			}
		}

		public async void SubmitClicked(object sender, EventArgs e)
		{
			if (!_buttonActive)
			{
				_buttonActive = true;

				string password = "";
				if (PasswordEntry.Text != null)
				{
					password = PasswordEntry.Text.Trim();
				}

				// A confirmation email is checked only after ChangeRecipient has enabled the
				// field.
				bool shouldCheckEmail = EmailEntry.IsEnabled;
				string email = "";
				if (EmailEntry.Text != null)
				{
					email = EmailEntry.Text.Trim();
				}
				string confirmEmail = "";
				if (ConfirmRecipientEntry.Text != null)
				{
					confirmEmail = ConfirmRecipientEntry.Text.Trim();
				}

				bool isValid = await ValidateForm(password, shouldCheckEmail, email, confirmEmail);
				if (isValid)
				{
					bool isRedeemed = await RedeemPoints(password, email);

					if (isRedeemed)
					{
						await Navigation.PushAsync(new RewardsRedeemValidation(_confirmation, _responseRecipient));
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

		private async Task<bool> ValidateForm(string password, bool shouldCheckEmail, string email, string confirmEmail)
		{
			if (String.IsNullOrEmpty(password))
			{
				await DisplayAlert("Please enter your password.", "", "OK");
				return false;
			}
			if (String.IsNullOrEmpty(email))
			{
				await DisplayAlert("Please enter a valid email for the recipient.", "", "OK");
				return false;
			}
			if (shouldCheckEmail)
			{
				if (String.IsNullOrEmpty(confirmEmail))
				{
					await DisplayAlert("Please confirm the email for the recipient.", "", "OK");
					return false;
				}
				if (email != confirmEmail)
				{
					await DisplayAlert("The email and email confirmation do not match.", "Try re-typing the recipient's email to ensure the spelling is correct.", "OK");
					return false;
				}

			}
			else if (_sku == null || _sku.Length < 1)
			{
				await DisplayAlert("Unable to redeem because of missing data.", "Try starting over from the beginning.", "OK");
				return false;
			}
			return true;
		}

		private async Task<bool> RedeemPoints(string password, string email)
		{
			LoadingSpinner.IsVisible = true;
            Models.Rewards.Responses.Redeem response = null;
            try
            {
				response = await _appService.RewardsService.RedeemReward(_dollarAmount, password, email, _sku, _pointsAmount, _isLocalDeal);
			}
            catch (Exception e)
            {
                System.Console.WriteLine("Error -- RewardRedeemConfirm -- " + e.Message);
            }

			// Success needs a recipient email, a reference order ID and IsSuccess together; for
			// example, IsSuccess true without a ReferenceOrderID still falls through to the error
			// alert.
			if (response?.Recipient?.Email != null)
			{
				if (response?.ReferenceOrderID != null)
				{
					if (response.IsSuccess)
					{
						_responseRecipient = response.Recipient.Email;
						_confirmation = response.ReferenceOrderID;
						return true;
					}
				}
			}
			// On success the spinner stays visible while navigation proceeds. If the service
			// threw, response is null and the alert shows a null message.
			LoadingSpinner.IsVisible = false;
			await DisplayAlert("Error", response?.Message, "OK");
			return false;
		}
	}
}
