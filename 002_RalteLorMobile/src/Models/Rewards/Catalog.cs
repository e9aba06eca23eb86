/*
 * Groups brands from JSON into three lists under PascalCase keys; a key absent from the JSON
 * leaves its list null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class Catalog
    {
        [JsonProperty("LocalDeals")]
        public List<Brand> LocalDeals;

        [JsonProperty("GiftCards")]
        public List<Brand> GiftCards;

        [JsonProperty("DonationOffers")]
        public List<Brand> DonationOffers;
    }
}
