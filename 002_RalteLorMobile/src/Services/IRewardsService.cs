/*
 * Declares the rewards operations: asynchronous reads of the summary, the user's activity list and
 * the catalog, a redemption call, and two settable flags named for the summary and activity data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using RalteLor.Mobile.Models.Rewards;
using RalteLor.Mobile.Models.Rewards.Responses;

namespace RalteLor.Mobile.Services
{
    public interface IRewardsService
    {
        bool ActivitiesNeedUpdating { get; set; }
        bool SummaryNeedsUpdating { get; set; }

        Task<Summary> Summary();
        Task<List<Activity>> UserActivities();
        Task<Catalog> Catalog();
        /// <summary>
        /// Takes both a dollar amount and a point count as separate arguments, and the interface
        /// sets no link between them.
        /// </summary>
        Task<Redeem> RedeemReward(int dollarAmount, string password, string deliveryEmail, string sku, int points, bool isLocalDeal);
    }
}
