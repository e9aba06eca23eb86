/*
 * Describes a rewards brand read by Newtonsoft.Json: text fields, an image URL from the snake-case
 * image_url key, its list of Reward entries and a local-deal flag.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class Brand
    {
        [JsonProperty("name")]
        public string Name;

        [JsonProperty("description")]
        public string Description;

        [JsonProperty("longDescription")]
        public string LongDescription;

        [JsonProperty("image_url")]
        public string ImageUrl;

        [JsonProperty("rewards")]
        public List<Reward> Rewards;

        [JsonProperty("isLocalDeal")]
        public bool IsLocalDeal;
    }
}
