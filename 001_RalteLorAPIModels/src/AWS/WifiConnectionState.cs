using System;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Collections.Concurrent;

namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// WiFi connectivity state for a modlet.
    /// </summary>
    public class WifiConnectionState
    {
        /// <summary>
        /// Indicates if the WiFi Modlet is connected.
        /// </summary>
        [JsonProperty("isConnected")]
        public Boolean IsConnected { get; set; }

        /// <summary>
        /// The date/time that the WiFi Modlet last reported connectivity.
        /// </summary>
        [JsonProperty("lastUpdatedTime")]
        public DateTime LastUpdatedTime { get; set; }

        /// <summary>
        /// The MAC Address of a dongle.
        /// </summary>
        [JsonProperty("modletMac")]
        public string ModletMac { get; set; }
    }
}
