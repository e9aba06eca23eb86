using System;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Rewards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardsRedeem : ContentPage
    {
        private IAppService _appService;
        private RewardsCatalogViewModel _catalogItem;

        // flag indicates if the deal previewing is a local deal or a catalog item
        private bool _isLocalDeal;

        /// <summary>
        /// Shared guard for both Redeem and BackButton, so only one navigation runs per visit. A
        /// second tap before the first push or pop finishes is ignored, which stops duplicate pages
        /// from stacking or an extra pop.
        /// </summary>
        private bool _buttonActive = false;

        public RewardsRedeem(IAppService apps, RewardsCatalogViewModel catalogItem, bool isLocalDeal)
        {
            InitializeComponent();

            _appService = apps;
            _catalogItem = catalogItem;
            _isLocalDeal = isLocalDeal;
            ImageUrl.Source = _catalogItem.ImageUrl;
            Name.Text = _catalogItem.Name;


            // LongDescription is passed through as raw HTML, so its markup renders as HTML rather
            // than being shown as plain text.
            HtmlWebViewSource htmlSource = new HtmlWebViewSource();
            htmlSource.Html = _catalogItem.LongDescription;
            Description.Source = htmlSource;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Reset on every appearance so that returning from RewardsChooseAmount re-enables the
            // buttons. Without this the page would stay locked after the first tap.
            _buttonActive = false;
        }

        /// <summary>
        /// Brings the user to the amount selection page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void Redeem(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PushAsync(new RewardsChooseAmount(_appService, _catalogItem, _isLocalDeal));
            }
        }

        /// <summary>
        /// Returns the user to the catalog page
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                await Navigation.PopAsync();
            }
        }
    }
}
