/*
 * JSON body of a reward order, mapped by Newtonsoft attributes to mostly snake_case names, with a
 * nested OrderRecipient.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class Order
    {
        #region Properties

        [JsonProperty("customer")]
        public string Customer;

        [JsonProperty("account_identifier")]
        public string AccountIdentifier;

        [JsonProperty("campaign")]
        public string Campaign;

        [JsonProperty("recipient")]
        public OrderRecipient Recipient;

        /// <summary>
        /// Written under the capitalized name "Sku"; when reading, Newtonsoft still matches the key
        /// regardless of case.
        /// </summary>
        [JsonProperty("Sku")]
        public string Sku;

        [JsonProperty("amount")]
        public float Amount;

        [JsonProperty("reward_message")]
        public string RewardMessage;

        [JsonProperty("reward_subject")]
        public string RewardSubject;

        [JsonProperty("reward_from")]
        public string RewardFrom;

        [JsonProperty("send_reward")]
        public bool SendReward;

        /// <summary>
        /// Non-nullable, so a missing value leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("delivered_at")]
        public DateTime DeliveredAt;

        [JsonProperty("order_id")]
        public string OrderId;

        #endregion
    }
}
