/*
 * Recipient of a reward order as JSON: user id, name, email, item sku and an integer point value,
 * all under camelCase keys.
 */
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class OrderRecipient
    {
        #region Properties

        [JsonProperty("userId")]
        public int UserId;

        [JsonProperty("name")]
        public string Name;

        [JsonProperty("email")]
        public string Email;

        [JsonProperty("sku")]
        public string Sku;

        [JsonProperty("pointValue")]
        public int PointValue;
        #endregion
    }
}
