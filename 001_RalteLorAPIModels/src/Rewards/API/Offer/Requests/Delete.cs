/*
 * Delete request that names the offer through the JSON key rewardId.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Rewards.API.Offer.Requests
{
    public class Delete
    {
        [JsonProperty( "rewardId" )]
        public string RewardId{ get; set; }
    }
}
