/*
 * Shared base for the GE replies. It adds the error and error_description pair, the kind string
 * and userId to APIResponse, so every derived reply type also reads those four keys.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.GE.Common.Responses
{
    public class GEAPIResponse : APIResponse
    {
        [JsonProperty("error")]
        public string ErrorType;
        [JsonProperty("error_description")]
        public string ErrorDescription;
        [JsonProperty("kind")]
        public string ResponseKind;
        [JsonProperty("userId")]
        public string UserId;
    }
}
