/*
 * Response for one offer, holding the same data as the create request in plain fields without
 * JsonProperty names. Unlike the Create response, it has no constructor that sets status.
 */
using System;
using RalteLor.API.Models.Common.Responses; 

namespace RalteLor.API.Models.Rewards.API.Offer.Responses
{
    public class Read : APIResponse
    {
        public string CampaignName;
        public string Description;
        public string RewardId;
        public float UnitPrice;
        public DateTime StartDate;
        public DateTime EndDate;
        public int PointValue;
        public float Discount;
        public int Priority;
        public string SecondaryImageUrl;
    }
}
