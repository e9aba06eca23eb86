/*
 * Request body with a required integer deviceId, and an absent key fails deserialization.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Device.Requests
{
    public class Delete
    {
        [JsonProperty("deviceId"), JsonRequired]
        public int DeviceId;
    }
}
