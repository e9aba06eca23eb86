/*
 * Response carrying the id assigned to a new device type, under a required key.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Device.Responses
{
    public class DeviceTypeCreate : APIResponse
    {
        [JsonProperty("newDeviceTypeId"), JsonRequired]
        public int NewDeviceTypeId;

    }
}
