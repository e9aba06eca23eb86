/*
 * Offer data for a campaign reward; with no JsonProperty attributes, default Newtonsoft settings
 * write each field under its PascalCase name.
 */
using System;

namespace RalteLor.API.Models.Rewards.ViewModels
{
    public class OfferViewModel
    {
        public string CampaignName;
        public string Description;
        public string RewardId;
        public Single UnitPrice;
        public DateTime StartDate;
        public DateTime EndDate;
        public int PointValue;
        public Single Discount;
        public int Priority;
        public string SecondaryImageUrl;
	}
}
