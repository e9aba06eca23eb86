/*
 * Detach-remote response extending APIResponse with a DetachThermData payload under the JSON key
 * data.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Messaging.ResponseModels;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Responses
{
    public class DetachRemote : APIResponse
    {
        [JsonProperty("data")]
        public DetachThermData Data { get; set; }
    }
}
