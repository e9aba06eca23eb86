/*
 * Flags for filtering a load curve, whose initializers turn WiFi and Zigbee on and
 * dehumidifier-only off. Json.NET leaves these defaults in place for any key the JSON omits.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet
{
    public class LoadCurveOptions
    {
        [JsonProperty("includeDehumidifierOnly")]
        public bool IncludeDehumidifierOnly = false;
        [JsonProperty("includeWiFi")]
        public bool IncludeWiFi = true;
        [JsonProperty("includeZigbee")]
        public bool IncludeZigbee = true;
    }
}
