/*
 * Maps serialNumber, deviceType and alias onto ApplianceId, Type and Nickname, so these C# names
 * differ from their JSON keys. ModelNumber reads modelNumber.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDeviceInfo
    {
        [JsonProperty("serialNumber")]
        public string ApplianceId { get; set; }
        [JsonProperty("deviceType")]
        public string Type { get; set; }
        [JsonProperty("alias")]
        public string Nickname { get; set; }
        [JsonProperty("modelNumber")]
        public string ModelNumber { get; set; }
    }
}
