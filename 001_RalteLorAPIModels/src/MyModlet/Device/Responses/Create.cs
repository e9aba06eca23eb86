/*
 * Response returning the new device's id, whose JSON key is required on deserialization.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class Create : APIResponse
    {
        [JsonProperty("deviceId"), JsonRequired]
        public int DeviceId;

    }
}
