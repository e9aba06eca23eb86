/*
 * Adds the httpError object, read as LGEAPIError, to APIResponse. It is null when absent.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.LGE.Common.Responses
{
    public class LGEAPIResponse : APIResponse
    {
        [JsonProperty("httpError")]
        public LGEAPIError Error;
    }
}
