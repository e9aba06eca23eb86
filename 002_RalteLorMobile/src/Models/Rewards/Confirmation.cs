/*
 * Redemption result read from JSON: a CredentialSummary, a list of Credential entries and
 * instruction text, each filled from its camel-case key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class Confirmation
    {
        [JsonProperty("credentials")]
        public CredentialSummary Credentials;

        [JsonProperty("credentialList")]
        public List<Credential> CredentialList;

        [JsonProperty("redemptionInstructions")]
        public string RedemptionInstructions;
    }
}
