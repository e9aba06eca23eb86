/*
 * One redeemable reward item from JSON with snake_case keys: description, sku, availability, a
 * variable flag, unit, minimum, maximum and points prices, and a denomination, all numbers as
 * doubles.
 */
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class Reward
    {
        #region Properties
        [JsonProperty("description")]
        public string Description;
        [JsonProperty("sku")]
        public string Sku;
        [JsonProperty("is_variable")]
        public bool IsVariable;
        [JsonProperty("unit_price")]
        public double UnitPrice;
        [JsonProperty("min_price")]
        public double MinPrice;
        [JsonProperty("max_price")]
        public double MaxPrice;
        [JsonProperty("points_price")]
        public double PointsPrice;
        [JsonProperty("available")]
        public bool Available;
        [JsonProperty("denomination")]
        public double Denomination;
        #endregion
    }
}
