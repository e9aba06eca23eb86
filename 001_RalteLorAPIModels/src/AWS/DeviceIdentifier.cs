/*
 * Three public fields mapped to camelCase JSON names by Newtonsoft; a missing key leaves 0 or
 * null.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.AWS
{
    public class DeviceIdentifier
    {
        [JsonProperty("deviceId")]
        public int DeviceId;

        [JsonProperty("userId")]
        public int UserId;

        [JsonProperty("regKey")]
        public string RegKey;
    }
}
