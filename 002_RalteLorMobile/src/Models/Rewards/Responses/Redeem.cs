/*
 * Result of a reward redemption as read from JSON: success flag and error message, order
 * identifiers, charged amount and denomination, sender and recipient personas, email settings, and
 * the confirmed reward. Key names mix styles, with error_message beside camelCase keys, and each
 * is taken from its JsonProperty attribute.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards.Responses
{
    public class Redeem
    {
        #region Properties

        [JsonProperty("error_message")]
        public string ErrorMessage;

        [JsonProperty("accountNumber")]
        public string AccountNumber;

        [JsonProperty("amountCharged")]
        public ChargeAmount AmountCharged;

        [JsonProperty("campaign")]
        public string Campaign;

        [JsonProperty("createdAt")]
        public DateTime CreatedAt;

        [JsonProperty("denomination")]
        public CurrencyDenomination Denomination;

        [JsonProperty("emailSubject")]
        public string EmailSubject;

        [JsonProperty("etid")]
        public string EtId;

        [JsonProperty("externalRefId")]
        public string ExternalRefId;

        [JsonProperty("message")]
        public string Message;

        [JsonProperty("notes")]
        public string Notes;

        [JsonProperty("customerIdentifier")]
        public string CustomerIdentifier;

        [JsonProperty("referenceOrderID")]
        public string ReferenceOrderID;

        [JsonProperty("recipient")]
        public OrderPersona Recipient;

        [JsonProperty("reward")]
        public Confirmation Reward;

        [JsonProperty("rewardName")]
        public string RewardName;

        [JsonProperty("sendEmail")]
        public bool SendEmail;

        [JsonProperty("sender")]
        public OrderPersona Sender;

        [JsonProperty("status")]
        public string Status;

        [JsonProperty("utId")]
        public string UtId;

        /// <summary>
        /// IsSuccess is false and CreatedAt is DateTime.MinValue when their keys are absent, since
        /// both are non-nullable.
        /// </summary>
        [JsonProperty("isSuccess")]
        public bool IsSuccess;

        #endregion
    }
}
