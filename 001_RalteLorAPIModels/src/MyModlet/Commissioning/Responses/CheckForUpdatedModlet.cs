/*
 * Response flag under the key modletUpdated, telling whether the modlet was updated.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Commissioning.Responses
{
    public class CheckForUpdatedModlet : APIResponse
    {
        [JsonProperty("modletUpdated")]
        public bool modletUpdated;
    }
}
