/*
 * Maps the service's device JSON onto local names: serialNumber becomes ApplianceId and alias
 * becomes Name.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Common
{
    public class CalAmpDeviceInfo
    {
        [JsonProperty(PropertyName = "serialNumber")]
        public string ApplianceId { get; set; }

        [JsonProperty(PropertyName = "alias")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "modelNumber")]
        public string ModelNumber { get; set; }
    }
}
