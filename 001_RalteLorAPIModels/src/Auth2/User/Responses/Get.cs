using Newtonsoft.Json;
using RalteLor.API.Models.Auth2.ObjectModels;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Auth2.User.Responses
{
    /// <summary>
    /// Represents an AWS Lambda response to get user attributes.
    /// </summary>
    public class Get: APIResponse
    {
        /// <summary>
        /// The user attributes.
        /// </summary>
        [JsonProperty("userAttributes")]
        public ObjectModels.User UserAttributes { get; set; }
    }
}
