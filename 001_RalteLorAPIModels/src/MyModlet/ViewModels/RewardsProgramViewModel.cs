/*
 * JSON shape of rewards program settings. All four keys are JsonRequired, so deserialization fails
 * when one is missing or null.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;

    public class RewardsProgramViewModel
    {
        [JsonRequired]
        [JsonProperty("rewardsProgramName")]
        public string RewardsProgramName { get; set; }

        [JsonRequired]
        [JsonProperty("rewardsProgramURL")]
        public string RewardsProgramURL { get; set; }

        [JsonRequired]
        [JsonProperty("rewardsPointsBrandName")]
        public string RewardsPointsBrandName { get; set; }

        [JsonRequired]
        [JsonProperty("hasLocalDeals")]
        public bool HasLocalDeals { get; set; }
    }
}
