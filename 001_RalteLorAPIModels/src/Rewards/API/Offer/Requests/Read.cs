/*
 * Read request that names the offer by RewardId; it has no JsonProperty, so its key follows the
 * serializer settings.
 */
namespace RalteLor.API.Models.Rewards.API.Offer.Requests
{
    public class Read
    {
        public string RewardId;
    }
}
