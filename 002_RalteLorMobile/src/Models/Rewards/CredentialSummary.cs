/*
 * JSON-mapped pair of strings: a redemption URL and a code.
 */
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class CredentialSummary
    {
        [JsonProperty("redemptionUrl")]
        public string RedemptionUrl;

        [JsonProperty("secretCode")]
        public string SecretCode;
    }
}
