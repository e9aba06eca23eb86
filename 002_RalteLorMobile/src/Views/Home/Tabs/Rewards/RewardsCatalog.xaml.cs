/*
 * Loads the rewards catalog from the app service into three lists (donations, gift cards, local
 * deals) and opens a redeem page for the tapped item. Loading starts from the constructor without
 * being awaited, and a spinner shows until the lists are bound. One shared flag ignores further
 * taps on the redeem and back buttons until the page appears again.
 */
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Models.Rewards;
using RalteLor.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Collections.ObjectModel;

namespace RalteLor.Mobile.Views.Home.Tabs.Rewards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardsCatalog : ContentPage
    {
        private IAppService _appService;
        private Catalog _catalog;

        public ObservableCollection<Brand> DonationItems;
        public ObservableCollection<Brand> GiftsItems;
        public ObservableCollection<Brand> LocalItems;
        /// <summary>
        /// Set by the first handled tap so that later taps do nothing while navigation runs;
        /// cleared in OnAppearing.
        /// </summary>
        private bool _buttonActive;
        
        public RewardsCatalog(IAppService apps)
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, true);
            _appService = apps;
            DonationItems = new ObservableCollection<Brand>();
            GiftsItems = new ObservableCollection<Brand>();
            LocalItems = new ObservableCollection<Brand>();
            PopulateCatalog();
        }

        private async void PopulateCatalog()
        {
            LoadingSpinner.IsVisible = true;

            // The spinner stays visible until this call returns; a null catalog or a null section
            // leaves the matching list empty.
            _catalog = await _appService.RewardsService.Catalog();

            if (_catalog?.DonationOffers != null)
            {
                foreach (var brand in _catalog.DonationOffers)
                {
                    // Each offer is wrapped in a view model, which the collection accepts as a
                    // Brand.
                    var brandVm = new RewardsCatalogViewModel(brand);
                    DonationItems.Add(brandVm);
                }
            }

            if (_catalog?.GiftCards != null)
            {
                foreach (var brand in _catalog.GiftCards)
                {
                    var brandVm = new RewardsCatalogViewModel(brand);
                    GiftsItems.Add(brandVm);
                }
            }

            if (_catalog?.LocalDeals != null)
            {
                foreach (var brand in _catalog.LocalDeals)
                {
                    var brandVm = new RewardsCatalogViewModel(brand);
                    LocalItems.Add(brandVm);
                }
            }

            // The sources are bound only after all three collections have been filled.
            DonationsList.ItemsSource  = DonationItems;
            GiftsList.ItemsSource = GiftsItems;
            LocalDealsList.ItemsSource = LocalItems;
            
            LoadingSpinner.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Returning to this page, for example after the redeem page is popped, lets taps
            // through again.
            _buttonActive = false;
        }

        /// <summary>
        /// Works like RedeemLocal except that it passes false instead of true as the third argument
        /// to RewardsRedeem.
        /// </summary>
        private async void Redeem (object sender, System.EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;
                var imageButton = sender as ImageButton;
                var viewModel = (RewardsCatalogViewModel)imageButton.BindingContext;  
                await Navigation.PushAsync(new RewardsRedeem(_appService, viewModel, false));
            }
        }

        public async void RedeemLocal(object sender, System.EventArgs e)
        {
            if (_buttonActive == false)
            {
                _buttonActive = true;
                var imageButton = sender as ImageButton;
                var viewModel = (RewardsCatalogViewModel)imageButton.BindingContext;  
                await Navigation.PushAsync(new RewardsRedeem(_appService, viewModel, true));
            }
        }
        
        private async void BackButton(object sender, System.EventArgs e)
        {
            // The same flag guards the back button, so a double tap does not pop twice.
            if (_buttonActive == false)
            {
                _buttonActive = true;
                await Navigation.PopAsync();
            }
        }
    }
}
