/*
 * Modlet-found response carrying a ModletSearchResultData payload, with the found modlet's MAC,
 * versions and result SubType, under the key data.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Messaging.ResponseModels;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Responses
{
    public class ModletFound : APIResponse
    {
        [JsonProperty("data")]
        public ModletSearchResultData Data { get; set; }
    }
}
