/*
 * Request with a deviceId that defaults to zero when the key is absent.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Device.Requests
{
    public class GetPowerState
    {
        [JsonProperty("deviceId")]
        public int DeviceId;
    }
}
