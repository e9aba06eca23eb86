/*
 * Runs the amount-choice step of a reward redemption. It fetches the user's point balance and
 * turns the catalog's rewards into a sorted list of whole-dollar amounts the user can afford, then
 * shows that list in a picker. LoadPage runs from the constructor and fills _pickerValues,
 * _selectedReward and _totalCoolPoints, which UpdateTextValues, SetPickerText and NextStep read
 * later. Picking an amount maps it back to a reward and refreshes the cost text. The next button
 * then pushes RewardRedeemConfirm with counts, points and the reward's SKU.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalteLor.Mobile.Models.MobileViewModels;
using RalteLor.Mobile.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Rewards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RewardsChooseAmount : ContentPage 
    {
        private IAppService _appService;
        private RewardsCatalogViewModel _cardInfos;
        /// <summary>
        /// Balance from the rewards summary, or 0 when the summary is null, which leaves the picker
        /// empty.
        /// </summary>
        private int _totalCoolPoints;
        private string _pointsName;
        private bool _isLocalDeal;

        /// <summary>
        /// Whole-dollar amounts in ascending order; the picker's SelectedIndex indexes straight
        /// into this list.
        /// </summary>
        public List<int> _pickerValues;
        public string _pickerTextValue;
        private Models.Rewards.Reward _selectedReward;
        /// <summary>
        /// Set by the first tap on next or back so later taps do nothing; OnAppearing clears it
        /// when the page is shown again.
        /// </summary>
        private bool _buttonActive;
        private const int _centsToDollar = 100;
        /// <summary>
        /// With 100 cents and 1,000 points to a dollar, a price in cents times 10 is its price in
        /// points, which the special-deal checks below rely on.
        /// </summary>
        private const int _pointsToDollar = 1000;

        public RewardsChooseAmount(IAppService apps, RewardsCatalogViewModel cardInfos, bool isLocalDeal)
        {
            InitializeComponent();

            _appService = apps;
            _cardInfos = cardInfos;
            _isLocalDeal = isLocalDeal;

            // LoadPage is async void and not awaited, so the constructor returns before the
            // summary arrives; the spinner covers that wait.
            LoadPage();
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            _buttonActive = false;
        }

        private async void LoadPage()
        {
            LoadingSpinner.IsVisible = true;
            var summary = await _appService.RewardsService.Summary();
            if (summary != null)
            {
                _totalCoolPoints = summary.TotalPoints;
            }
            else
            {
                _totalCoolPoints = 0;
            }

            _pointsName = _appService.IsLanlaDexUser() ? "Cool Points" : "points";

            _pickerValues = new List<int>();
            // With no rewards or a zero balance the list stays empty and only the
            // not-enough-points label is shown.
            if (_cardInfos?.Rewards != null && _totalCoolPoints > 0)
            {
                double highestValue = 0, lowestValue = 0;
                for (int i = 0; i < _cardInfos.Rewards.Count; i++)
                {
                    if (_cardInfos.Rewards[i].UnitPrice.Equals(-1))
                    {
                        // this is a store card with variable amount options
                        lowestValue = _cardInfos.Rewards[i].MinPrice > _centsToDollar ?
                            _cardInfos.Rewards[i].MinPrice / _centsToDollar : 1;

                        // Caps the range at the lower of the card maximum and the balance in
                        // dollars. Example: MaxPrice 50000 against 25500 points compares 500 with
                        // 25, because the points division is integer, so the cap becomes 25500 /
                        // 1000d = 25.5.
                        highestValue = (_cardInfos.Rewards[i].MaxPrice / _centsToDollar <= (_totalCoolPoints / _pointsToDollar))
                            ? _cardInfos.Rewards[i].MaxPrice / _centsToDollar : _totalCoolPoints / 1000d;

                        // defaults the step to 1, while iterating through if the denomination is 
                        // greater than 1 dollar, it will replace step as the denomination in dollars
                        var step = _cardInfos.Rewards[i].Denomination > _centsToDollar ?
                            Convert.ToInt32(Math.Round(_cardInfos.Rewards[i].Denomination)) / _centsToDollar : 1;

                        // loop to populate the available amounts of the store card
                        for (int j = (int)lowestValue; j <= highestValue; j += step)
                        {
                            // Example: MinPrice 1000 and Denomination 500 give a start of 10 and a
                            // step of 5, so with the 25.5 cap the amounts are 10, 15, 20 and 25.
                            _pickerValues.Add(j);
                        }
                    }
                    else
                    {
                        // a normal local deal card or a normal store card (one value)
                        if ((_cardInfos.Rewards[i].UnitPrice / _centsToDollar <= _totalCoolPoints / _pointsToDollar)
                            || (_cardInfos.Rewards[i].PointsPrice > 0 && _cardInfos.Rewards[i].PointsPrice <= _totalCoolPoints))
                        {
                            // A fixed card is kept if its dollar price fits the whole-dollar
                            // balance or its points price fits the raw balance. For example,
                            // UnitPrice 2500 is 25 dollars and is listed for 30000 points. Prices
                            // that round to 0 dollars are not added.
                            int reward = Convert.ToInt32(Math.Round(_cardInfos.Rewards[i].UnitPrice / _centsToDollar));

                            if (reward > 0)
                            {
                                _pickerValues.Add(reward);

                                if (_cardInfos.Rewards[i].UnitPrice / _centsToDollar > highestValue)
                                {
                                    highestValue = _cardInfos.Rewards[i].UnitPrice / _centsToDollar;
                                }

                                if (lowestValue.Equals(0) || _cardInfos.Rewards[i].UnitPrice / _centsToDollar < lowestValue)
                                {
                                    lowestValue = _cardInfos.Rewards[i].UnitPrice / _centsToDollar;
                                }
                            }
                        }
                    }
                }
            }

            if (_pickerValues.Any())
            {
                notEnoughPointsLabel.IsVisible = false;
                chooseAmountGrid.IsVisible = true;
                // Sorting runs after every card is added, so index 0 is the smallest amount and
                // becomes the default selection.
                _pickerValues.Sort();
                picker.ItemsSource = _pickerValues.Select(x => x.ToString()).ToList();
                picker.SelectedIndex = 0;
                // The reward matching the default amount is used until a choice is made.
                // SetPickerText then matches the chosen amount to a reward.
                _selectedReward = _cardInfos.Rewards.FirstOrDefault(r => Convert.ToInt32(Math.Round(r.UnitPrice / _centsToDollar)) == _pickerValues[0])
                    ?? _cardInfos.Rewards.FirstOrDefault(r => r.UnitPrice.Equals(-1)) ?? _cardInfos.Rewards[0];
                _pickerTextValue = _pickerValues.First().ToString();
                pickerTextValue.Text = _pickerTextValue;
                UpdateTextValues();
            }
            else
            {
                chooseAmountGrid.IsVisible = false;
                notEnoughPointsLabel.IsVisible = true;
            }

            LoadingSpinner.IsVisible = false;
        }

        private void UpdateTextValues()
        {
            if (_selectedReward != null)
            {
                string pointsSave;
                int cost;

                // A positive points price that differs from UnitPrice times 10 is shown as a
                // special deal. Example: UnitPrice 2500 is 25000 points at the standard rate, and
                // a PointsPrice of 20000 shows "Save 20,000 points" less that, i.e. 5,000.
                if (_selectedReward.PointsPrice > 0.0 && !_selectedReward.PointsPrice.Equals(_selectedReward.UnitPrice * 10))
                {
                    cost = (int)(_selectedReward.PointsPrice);
                    double savings = (_selectedReward.UnitPrice * 10) - _selectedReward.PointsPrice;
                    pointsSave = "Special deal! Save " + savings.ToString("n0") + " " + _pointsName + "!";
                }
                else
                {
                    // Otherwise the cost is the picked dollars times 1,000, so 25 shows as 25,000.
                    cost = _pickerValues[picker.SelectedIndex] * _pointsToDollar;
                    pointsSave = "$1 = 1,000 " + _pointsName;
                }

                string redeemDescription = "Use " + cost.ToString("n0") + " out of " + _totalCoolPoints.ToString("n0") + " " + _pointsName + ".";
                RedeemDescription.Text = redeemDescription;
                RedeemDescription2.Text = "Note: " + pointsSave;
            }
        }

        private async void pickerButton(object sender, EventArgs e)
        {
            picker.IsEnabled = true;
            picker.Focus();
        }

        private async void SetPickerText(object sender, EventArgs e)
        {
            // The picker is hidden and disabled after each choice until pickerButton enables and
            // focuses it again.
            picker.IsEnabled = false;
            picker.IsVisible = false;
            pickerTextValue.Text = picker.SelectedItem.ToString();
            _pickerTextValue = picker.SelectedItem.ToString();

            _selectedReward = null;
            // Takes the first reward whose rounded dollar price equals the picked amount. Variable
            // cards have UnitPrice -1 and never match, so they are taken as the fallback.
            for (int i = 0; _selectedReward == null && i < _cardInfos.Rewards.Count; i++)
            {
                if (Convert.ToInt32(Math.Round(_cardInfos.Rewards[i].UnitPrice / _centsToDollar)) == _pickerValues[picker.SelectedIndex])
                {
                    _selectedReward = _cardInfos.Rewards[i];
                }
            }

            if (_selectedReward == null)
            {
                // Rewards is not empty here, because picker values exist only when the catalog had
                // rewards, so indexing the first entry is reached only with at least one reward.
                _selectedReward = _cardInfos.Rewards.FirstOrDefault(r => r.UnitPrice.Equals(-1)) ?? _cardInfos.Rewards[0];
            }

            UpdateTextValues();
        }

        private async void NextStep(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;

                if (_selectedReward != null)
                {
                    int numGiftCards, numPoints;

                    // Same special-deal test as UpdateTextValues, so the confirm page receives the
                    // case whose cost text was shown.
                    if (_selectedReward.PointsPrice > 0.0 && !_selectedReward.PointsPrice.Equals(_selectedReward.UnitPrice * 10))
                    {
                        numGiftCards = 1;
                        // For a special deal one card is sent, and the points figure is the
                        // standard-rate price UnitPrice times 10, rounded.
                        numPoints = Convert.ToInt32(Math.Round(_selectedReward.UnitPrice * 10));
                    }
                    else
                    {
                        // Otherwise the picked dollar amount times 100 is passed as the first
                        // count, and the reward's PointsPrice, truncated, is passed as the points.
                        numGiftCards = _pickerValues[picker.SelectedIndex] * _centsToDollar;
                        numPoints = (int)_selectedReward.PointsPrice;
                    }

                    string sku = _selectedReward.Sku;

                    await Navigation.PushAsync(new RewardRedeemConfirm(_appService, numGiftCards, numPoints, sku, _isLocalDeal));
                }
                else
                {
                    await DisplayAlert("", "Please select the amount you would like to redeem", "OK");
                    // Cleared only on this path; after a push the page is left, and OnAppearing
                    // resets the flag on return.
                    _buttonActive = false;
                }
            }
        }

        private async void BackButton(object sender, EventArgs e)
        {
            if (!_buttonActive)
            {
                _buttonActive = true;
                // Shares the _buttonActive flag with NextStep, so a tap on either button blocks
                // the other until the page reappears.
                await Navigation.PopAsync();
            }
        }

    }
}
