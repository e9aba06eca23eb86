/*
 * Caches rewards data fetched through AppService's rewards API service. Activities, summary and
 * catalog are each fetched on first read and kept in fields. Two public flags force a refetch of
 * activities or summary, and a successful redemption sets both so the next reads show fresh data.
 * Every private fetch calls SetRewardsCredentials before its request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.Mobile.Common;
using RalteLor.Mobile.Models;
using RalteLor.Mobile.Models.Rewards;
using RalteLor.Mobile.Models.Rewards.Responses;

namespace RalteLor.Mobile.Services
{
    public class RewardsService : IRewardsService
    {
        private AppService _appService;

        private List<Activity> _userActivities = null;
        private Summary _summary = null;
        private Catalog _catalog = null;

        public bool ActivitiesNeedUpdating { get; set; } = false;
        public bool SummaryNeedsUpdating { get; set; } = false;

        public RewardsService(AppService apps)
        {
            _appService = apps;
        }

        private async Task<Catalog> GetRewardsCatalog()
        {
            _appService.SetRewardsCredentials();

            Catalog response = JsonConvert.DeserializeObject<Catalog>(await _appService.RewardsApiService.MakeWebRequest(RewardsRequestType.GetCatalog));

            return response;
        }

        private async Task<List<Activity>> GetActivities()
        {
            _appService.SetRewardsCredentials();

            List<Activity> response = JsonConvert.DeserializeObject<List<Activity>>(await _appService.RewardsApiService.MakeWebRequest(RewardsRequestType.GetActivities));

            return response;
        }

        private async Task<Summary> GetRewardsSummary()
        {
            _appService.SetRewardsCredentials();

            GetRewardsSummary response = JsonConvert.DeserializeObject<GetRewardsSummary>(await _appService.RewardsApiService.MakeWebRequest(RewardsRequestType.GetSummary));

            return response;
        }

        private async Task<Redeem> Redeem(Models.Rewards.Requests.Redeem request)
        {
            _appService.SetRewardsCredentials();

            Redeem response = JsonConvert.DeserializeObject<Redeem>(await _appService.RewardsApiService.MakeWebRequest(RewardsRequestType.Redeem, request));

            return response;
        }

        public async Task<List<Activity>> UserActivities()
        {
            // The flag is set before fetching so that, if the fetch returns null, it stays set.
            // The caller then gets an empty list, and the next call tries again.
            if (_userActivities == null || ActivitiesNeedUpdating == true)
            {
                _userActivities = new List<Activity>();
                ActivitiesNeedUpdating = true;
                List<Activity> apiActivties = await GetActivities();
                if (apiActivties != null)
                {
                    // Newest first by Date; the flag is cleared only once a real list has been
                    // stored.
                    _userActivities = apiActivties.OrderByDescending(a => a.Date).ToList();
                    ActivitiesNeedUpdating = false;
                }
            }

            return _userActivities;
        }

        public async Task<Summary> Summary()
        {
            // The flag is cleared even when the fetch returns null. A null summary still causes a
            // new fetch on the next call through the null check.
            if (_summary == null || SummaryNeedsUpdating == true)
            {
                _summary = await GetRewardsSummary();
                SummaryNeedsUpdating = false;
            }

            return _summary;
        }

        public async Task<Catalog> Catalog()
        {
            // There is no flag for the catalog, so once a non-null catalog is stored it is never
            // refetched while this service lives.
            if (_catalog == null)
            {
                _catalog = await GetRewardsCatalog();
            }

            return _catalog;
        }

        public async Task<Redeem> RedeemReward(int dollarAmount, string password, string deliveryEmail, string sku, int points, bool isLocalDeal)
        {
            Models.Rewards.Requests.Redeem request = new Models.Rewards.Requests.Redeem();
            request.Amount = dollarAmount;
            request.Password = password;
            request.DeliveryEmail = deliveryEmail;
            request.OfferName = sku;
            request.Points = points;
            request.IsLocalDeal = isLocalDeal;

            Redeem response = await Redeem(request);

            // mark as needing an update if the request was a success
            if (response?.Recipient != null && response != null && response.ReferenceOrderID != null && response.IsSuccess == true)
            {
                // Success needs a recipient, a reference order id and IsSuccess true; a failed or
                // partial response leaves the cached summary and activities untouched.
                SummaryNeedsUpdating = true;
                ActivitiesNeedUpdating = true;
            }

            return response;
        }
    }
}
