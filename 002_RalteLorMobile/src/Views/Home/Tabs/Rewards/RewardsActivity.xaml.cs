/*
 * Fetches the signed-in user's reward activities from the rewards service and lists them as view
 * models on this page, showing a spinner while loading and a label when the list is empty. A null
 * result is treated as a failed load and produces an error alert instead.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using RalteLor.Mobile.Models.MobileViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalteLor.Mobile.Models.Rewards;
using RalteLor.Mobile.Services;

namespace RalteLor.Mobile.Views.Home.Tabs.Rewards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardsActivity : ContentPage
    {
        IAppService _appService;
        List<Activity> _rewardsActivity;
        public ObservableCollection<RewardActivityViewModel> Items;

        /// <summary>
        /// Guards the back button against repeated taps; set on the first tap and cleared each time
        /// the page appears.
        /// </summary>
        bool _buttonActive;

        public RewardsActivity(IAppService apps)
        {
            InitializeComponent();
            _appService = apps;
            Items = new ObservableCollection<RewardActivityViewModel>();
            // Binding once to the observable collection lets later Clear and Add calls update the
            // list view directly.
            MyListView.ItemsSource = Items;


            // Started without awaiting, so the constructor returns while activities load in the
            // background.
            LoadActivities();
        }

        async void LoadActivities()
        {
            LoadingSpinner.IsVisible = true;

            // Emptied first so that calling this again cannot duplicate entries.
            Items.Clear();

            _rewardsActivity = await _appService.RewardsService.UserActivities();

            // A null list means the service call failed, while an empty list means the user has no
            // activities.
            if (_rewardsActivity != null)
            {
                if (_rewardsActivity.Count > 0)
                {
                    NoActivitiesLabel.IsVisible = false;
                    foreach (var a in _rewardsActivity)
                    {
                        var vm = new RewardActivityViewModel(a);
                        Items.Add(vm);
                    }

                }
                else
                {
                    NoActivitiesLabel.IsVisible = true;
                }
            }
            else
            {
                await DisplayAlert("Error", "Unable to load activities", "OK");
            }
            // Reached on success, empty and error paths alike, so the spinner is always hidden
            // afterwards.
            LoadingSpinner.IsVisible = false;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Cleared so the back button works again when the user returns to this page.
            _buttonActive = false;
        }

        async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                // Set before awaiting the pop, so taps made during the transition are ignored.
                _buttonActive = true;

                await Navigation.PopAsync();
            }
        }

    }
}
