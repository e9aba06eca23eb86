/*
 * Request naming a deviceId and a boolean powerState; these default to zero and false when absent.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Device.Requests
{
    public class SwitchPowerState
    {
        [JsonProperty("deviceId")]
        public int DeviceId { get; set; }

        [JsonProperty("powerState")]
        public bool PowerState { get; set; }
    }
}
