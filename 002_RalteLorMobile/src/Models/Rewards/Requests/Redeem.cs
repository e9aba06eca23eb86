/*
 * Request body for a reward redemption, serialized by Newtonsoft with camelCase keys: account
 * email and password, offer name, amount, points, a delivery email and a local-deal flag.
 */
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards.Requests
{
    public class Redeem
    {
        #region Properties
        [JsonProperty("email")]
        public string Email;

        [JsonProperty("offerName")]
        public string OfferName;

        [JsonProperty("amount")]
        public float Amount;

        [JsonProperty("points")]
        public int Points;

        [JsonProperty("password")]
        public string Password;

        [JsonProperty("deliveryEmail")]
        public string DeliveryEmail;

        [JsonProperty("isLocalDeal")]
        public bool IsLocalDeal;

        #endregion
    }
}
