/*
 * Response with a boolean powerState that reads false when the key is absent.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class GetPowerState : APIResponse
    {
        [JsonProperty("powerState")]
        public bool PowerState;
    }
}
