/*
 * An event name with its subscribe flag, used in GetAppPermissions.EventTypes.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDeviceEventType
    {
        [JsonProperty("name")]
        public string EventName;
        [JsonProperty("subscribe")]
        public bool canSubscribe;
    }
}
