/*
 * Request with a required integer id that names a device type.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Device.Requests
{
    public class DeviceTypeDelete
    {
        [JsonProperty("id"), JsonRequired]
        public int Id;
    }
}
