/*
 * Response to starting a password reset. It uses five public string fields instead of properties,
 * which Newtonsoft serializes by their JsonProperty names all the same.
 */
using RalteLor.API.Models.Common.Responses;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.UserProfile.Responses
{
    public class ResetPassword : APIResponse
    {
        [JsonProperty("attempt")]
        public string Attempt;

        [JsonProperty("hash")]
        public string Hash;

        [JsonProperty("id")]
        public string Id;

        [JsonProperty("requestId")]
        public string RequestId;

        [JsonProperty("serverStatus")]
        public string ServerStatus;
    }
}
