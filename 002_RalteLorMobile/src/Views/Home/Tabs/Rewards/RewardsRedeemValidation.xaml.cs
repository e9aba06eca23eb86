/*
 * Confirmation page that shows an order number and recipient email, and on submit notifies the
 * root page (cast to HomeTabsInterface) and pops back to it.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RalteLor.Mobile;
using RalteLor.Mobile.ViewHelpers;
using RalteLor.Mobile.Views.Home;
using RalteLor.Mobile.Views.Home.Tabs.Rewards;

namespace RalteLor.Mobile.Views.Home.Tabs.Rewards
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RewardsRedeemValidation : ContentPage
	{
		/// <summary>
		/// Set by the first submit tap so later taps are ignored while the pop is pending; cleared
		/// again each time the page appears.
		/// </summary>
		private bool _buttonActive = false;

		public RewardsRedeemValidation(string orderNo, string recipientEmail)
		{
			InitializeComponent();
			RecipientLabel.Text = recipientEmail;
			OrderConfirmationLabel.Text = orderNo;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			_buttonActive = false;
		}

		public async void SubmitClicked(System.Object sender, System.EventArgs e)
		{
			if (_buttonActive == false)
			{
				// Set before awaiting, so a second tap during the navigation cannot notify or pop
				// twice.
				_buttonActive = true;
				((HomeTabsInterface)Navigation.NavigationStack[0]).OnTabAppearing();
				await Navigation.PopToRootAsync();
			}
		}
	}
}
