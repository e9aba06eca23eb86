/*
 * When the tab appears, this loads the energy summary and then the user. If the needed data is
 * present, it fills a tip and the weekly usage. Otherwise it shows the check-internet grid only
 * when the device lacks internet access.
 */
using System;
using Syncfusion.SfChart.XForms;
using Syncfusion.SfGauge.XForms;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalteLor.Mobile.Views.Home.Tabs.Summary
{
    public partial class SummaryPage : ViewHelpers.HomeTabsInterface
    {
        public override async void OnTabAppearing()
        {
            base.OnTabAppearing();

            _energyUsageAndSummary = await AppService.EnergyUsageService.GetEnergyUsageSummary();
            var user = await AppService.UserService.User();

            // All three must be non-null, since the branch below dereferences each of them.
            if (user?.UserSettings?.ElectricityPrice != null &&
                _energyUsageAndSummary?.SummaryTable != null &&
                _energyUsageAndSummary?.Recommendations != null)
            {
                electrictyPrice = user.UserSettings.ElectricityPrice;
                hogOfTheMonthId = (int)_energyUsageAndSummary.SummaryTable["hogOfTheMonthId"];

                if (_energyUsageAndSummary.Recommendations.Count > 0)
                {
                    // Next excludes its upper bound, so with 3 recommendations the index is 0, 1
                    // or 2.
                    int randomTip = new Random().Next(0, _energyUsageAndSummary.Recommendations.Count);
                    summaryTips.Text = _energyUsageAndSummary.Recommendations[randomTip];
                }

                // Called only after the price and hog id fields are set.
                PopulateWeeklyUsage();
            }
            else
            {
                // If data is missing but internet access is present, the grid stays hidden.
                if (Connectivity.NetworkAccess != NetworkAccess.Internet)
                {
                    checkInternetGrid.IsVisible = true;
                }
                else
                {
                    checkInternetGrid.IsVisible = false;
                }

            }

            // Both branches reach this line, so the spinner clears even when data is missing.
            LoadingSpinner.IsVisible = false;
        }
    }
}
