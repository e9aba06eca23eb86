/*
 * One credential entry read from JSON as four strings; the credentialType and type keys fill
 * separate fields.
 */
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class Credential
    {
        [JsonProperty("credentialType")]
        public string CredentialType;

        [JsonProperty("label")]
        public string Label;

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("value")]
        public string Value;
    }
}
