/*
 * Describes the street address attached to an event: coordinates, place names, road details and
 * time zone data. Only the coordinates and the posted speed limit are numeric. Everything else,
 * including flags and offsets, stays a string for callers to interpret.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Data.ViewModels
{
    public class AddressViewModel
    {
        /// <summary>
        /// Missing coordinates read as 0, which is a real position, so an absent value cannot be
        /// told apart from a latitude or longitude of zero.
        /// </summary>
        [JsonProperty(PropertyName = "addressLatitude")]
        public double AddressLatitude { get; set; }

        [JsonProperty(PropertyName = "addressLongitude")]
        public double AddressLongitude { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        [JsonProperty(PropertyName = "county")]
        public string County { get; set; }

        [JsonProperty(PropertyName = "crossStreet")]
        public string CrossStreet { get; set; }

        [JsonProperty(PropertyName = "postalCode")]
        public string PostalCode { get; set; }

        /// <summary>
        /// An omitted limit reads as 0, and a JSON null fails deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "postedSpeedLimit")]
        public int PostedSpeedLimit { get; set; }

        [JsonProperty(PropertyName = "roadTypeCode")]
        public string RoadTypeCode { get; set; }

        [JsonProperty(PropertyName = "speedLimitUnits")]
        public string SpeedLimitUnits { get; set; }

        [JsonProperty(PropertyName = "state")]
        public string State { get; set; }

        [JsonProperty(PropertyName = "stateProvinceCd")]
        public string StateProvinceCd { get; set; }

        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        [JsonProperty(PropertyName = "tollRoadFlag")]
        public string TollRoadFlag { get; set; }

        [JsonProperty(PropertyName = "timeZoneOffset")]
        public string TimeZoneOffset { get; set; }

        [JsonProperty(PropertyName = "timeZoneId")]
        public string TimeZoneId { get; set; }
    }
}
