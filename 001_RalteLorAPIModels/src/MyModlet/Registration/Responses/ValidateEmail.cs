using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Registration.Responses {
    public class ValidateEmail : APIResponse {
        /// <summary>
        /// Every member is a string field, so a missing value becomes null, not a default.
        /// </summary>
        [JsonProperty("serverStatus")]
        public string ServerStatus;
        [JsonProperty("attempt")]
        public string Attempt;
        [JsonProperty("id")]
        public string Id;
        /// <summary>
        /// We only need this to debug simulate tests. This is temporarily added.
        /// </summary>
        [JsonProperty("requestId")]
        public string RequestId;
    }
}
