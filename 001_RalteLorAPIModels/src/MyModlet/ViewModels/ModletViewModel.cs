/*
 * JSON shape of one modlet with its location, channels, hardware and status flags. It mixes public
 * fields and properties, which Newtonsoft serializes alike.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    public class ModletViewModel
    {
        [JsonProperty("hasThermostat")]
        public bool HasThermostat;

        [JsonProperty("isBN"), JsonRequired]
        public bool IsBN;

        [JsonProperty("isOTA")]
        public bool IsOTA;

        [JsonProperty("isOverridden")]
        public bool IsOverridden;

        [JsonProperty("lastReadingTime")]
        public DateTime LastReadingTime { get; set; }

        /// <summary>
        /// JsonRequired also rejects a null value, so despite the nullable type a deserialized
        /// locationId must be present and non-null.
        /// </summary>
        [JsonProperty("locationId"), JsonRequired]
        public int? LocationId { get; set; }

        [JsonProperty("locationName"), JsonRequired]
        public string LocationName { get; set; }

        [JsonProperty("macAddress"), JsonRequired]
        public string MacAddress;

        /// <summary>
        /// Each entry carries a channel id, position, optional device and latest reading time.
        /// </summary>
        [JsonProperty("modletChannels"), JsonRequired]
        public List<ModletChannelViewModel> ModletChannels { get; set; }

        [JsonProperty("modletHWVersion")]
        public string ModletHWVersion;

        [JsonProperty("modletId"), JsonRequired]
        public int ModletId { get; set; }

        [JsonProperty("modletName"), JsonRequired]
        public string ModletName { get; set; }

        [JsonProperty("productType"), JsonRequired]
        public string ProductType;

        [JsonProperty("userCanDelete")]
        public bool UserCanDelete;

        [JsonProperty("userId")]
        public int UserId { get; set; }

        /// <summary>
        /// Nullable on/off state; LastReadingTime, being a plain DateTime, always has a value.
        /// </summary>
        [JsonProperty("isOn")]
        public bool? IsOn { get; set; }

    }
}
