/*
 * Holds the converted device data of an event: a type string, a list of accumulators and three
 * measured properties. Each value and unit comes through as a string, so numeric parsing is left
 * to the caller.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Data.ViewModels
{
    public class DeviceDataViewModel
    {
        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }

        /// <summary>
        /// Null when the JSON lacks "accumulators"; an empty array gives an empty list.
        /// </summary>
        [JsonProperty(PropertyName = "accumulators")]
        public List<AccumulatorViewModel> Accumulators { get; set; }

        [JsonProperty(PropertyName = "altitude")]
        public DeviceDataProperty Altitude { get; set; }

        [JsonProperty(PropertyName = "gpsSpeed")]
        public DeviceDataProperty GpsSpeed { get; set; }

        [JsonProperty(PropertyName = "rssi")]
        public DeviceDataProperty RSSI { get; set; }
    }

    public class AccumulatorViewModel
    {
        [JsonProperty(PropertyName = "label")]
        public string Label { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        /// <summary>
        /// Index is a string as well, so sorting accumulators by it orders text, putting "10"
        /// before "2".
        /// </summary>
        [JsonProperty(PropertyName = "index")]
        public string Index { get; set; }

        [JsonProperty(PropertyName = "units")]
        public string Units { get; set; }

        [JsonProperty(PropertyName = "type")]
        public string Type { get; set; }
    }

    public class DeviceDataProperty
    {
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        [JsonProperty(PropertyName = "units")]
        public string Units { get; set; }
    }
}
