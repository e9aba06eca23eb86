/*
 * Request body for creating an offer, bound by camelCase JSON keys. It holds campaign and reward
 * identity, unit price, point value, discount, priority and an active date range. Update derives
 * from this type, so any member added here also reaches update requests.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.Rewards.API.Offer.Requests
{
    public class Create
    {
        [JsonProperty( "campaignName" )]
        public string CampaignName { get; set; }
        [JsonProperty( "description" )]
        public string Description { get; set; }
        [JsonProperty( "rewardId" )]
        public string RewardId { get; set; }
        [JsonProperty( "unitPrice" )]
        public float UnitPrice { get; set; }
        [JsonProperty( "startDate" )]
        public DateTime StartDate { get; set; }
        [JsonProperty( "endDate" )]
        public DateTime EndDate { get; set; }
        [JsonProperty( "pointValue" )]
        public int PointValue { get; set; }
        [JsonProperty( "discount" )]
        public float Discount { get; set; }
        [JsonProperty( "priority" )]
        public int Priority { get; set; }
        [JsonProperty("secondaryImageUrl")]
        public string SecondaryImageUrl;
    }
}
