/*
 * Runtime block of a thermostat: connection state and timestamps, current temperature and humidity
 * readings, and desired heat, cool, humidity and fan settings with their ranges.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Ecobee.Devices.ViewModels
{
    public class RunTimeViewModel
    {
        [JsonProperty("connected")]
        public bool Connected { get; set; }

        /// <summary>
        /// All DateTime members are non-nullable, so any missing timestamp reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        [JsonProperty("firstConnected")]
        public DateTime FirstConnected { get; set; }

        [JsonProperty("connectDateTime")]
        public DateTime ConnectDateTime { get; set; }

        [JsonProperty("disconnectDateTime")]
        public DateTime DisconnectDateTime { get; set; }

        [JsonProperty("lastModified")]
        public DateTime LastModified { get; set; }

        [JsonProperty("lastStatusModified")]
        public DateTime LastStatusModified { get; set; }

        [JsonProperty("runtimeDate")]
        public DateTime RunTimeDate { get; set; }

        [JsonProperty("actualTemperature")]
        public int ActualTemperature { get; set; }

        /// <summary>
        /// The C# name differs from its key actualHumidity, so renaming the property leaves the
        /// JSON unchanged.
        /// </summary>
        [JsonProperty("actualHumidity")]
        public int ActualHumidty { get; set; }

        [JsonProperty("rawTemperature")]
        public int RawTemperature { get; set; }

        [JsonProperty("desiredHeat")]
        public int DesiredHeat { get; set; }

        [JsonProperty("desiredCool")]
        public int DesiredCool { get; set; }

        /// <summary>
        /// DesiredHumidity is read from desiredDehumidity, not from a desiredHumidity key.
        /// </summary>
        [JsonProperty("desiredDehumidity")]
        public int DesiredHumidity { get; set; }

        [JsonProperty("desiredFanMode")]
        public string DesiredFanMode { get; set; }

        /// <summary>
        /// The ranges are lists of ints, and no fixed length is enforced here.
        /// </summary>
        [JsonProperty("desiredHeatRange")]
        public List<int> DesiredHeatRange { get; set; }

        [JsonProperty("desiredCoolRange")]
        public List<int> DesiredCoolRange { get; set; }
    }
}
