/*
 * Request with a required new device type name, which is never null once deserialized.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Device.Requests
{
    public class DeviceTypeCreate
    {
        [JsonProperty("newDeviceTypeName"), JsonRequired]
        public string NewDeviceTypeName;
    }
}
