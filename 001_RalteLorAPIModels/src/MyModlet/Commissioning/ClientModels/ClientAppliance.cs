/*
 * Appliance as exchanged with the client. Location, appliance type and PLE end time are nullable,
 * so an appliance can travel without them.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    public class ClientAppliance
    {
        /// <summary>
        /// The JSON key is deviceId while the property is Id, so renaming either changes the wire
        /// format.
        /// </summary>
        [JsonProperty("deviceId")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("brandName")]
        public string BrandName { get; set; }

        [JsonProperty("modelName")]
        public string ModelName { get; set; }

        [JsonProperty("locationId")]
        public int? LocationId { get; set; }

        [JsonProperty("associatedModlet")]
        public string AssociatedModlet { get; set; } // Will be null or MacAddress formatted as hex string (e.g., 00:13:A2:00:40:A6:85:88)

        [JsonProperty("applianceTypeId")]
        public short? ApplianceTypeId { get; set; }

        [JsonProperty("applianceTypeName")]
        public string ApplianceTypeName { get; set; }

        [JsonProperty("appliancePLEEndTime")]
        public DateTime? AppliancePLEEndTime { get; set; }
    }
}
