/*
 * Device summary whose C# names differ from its keys: ApplianceId comes from serialNumber and Name
 * comes from alias.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.Ecobee.Common
{
    public class EcobeeDeviceInfo
    {
        [JsonProperty("serialNumber")]
        public string ApplianceId { get; set; }

        [JsonProperty("alias")]
        public string Name { get; set; }

        [JsonProperty("modelNumber")]
        public string ModelNumber { get; set; }
    }
}
