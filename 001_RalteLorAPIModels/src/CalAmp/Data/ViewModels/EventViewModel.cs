/*
 * One device event as returned by the service, carrying device ids, time, event code and type,
 * position, converted device data and the matching street address.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Data.ViewModels
{
    public class EventViewModel
    {
        [JsonProperty(PropertyName = "deviceAirId")]
        public string DeviceAirId { get; set; }
        [JsonProperty(PropertyName = "deviceEsn")]
        public string DeviceEsn { get; set; }
        [JsonProperty(PropertyName = "deviceId")]
        public int DeviceId { get; set; }
        /// <summary>
        /// Parsed by Json.NET from the JSON date; a missing value stays DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "eventTime")]
        public DateTime EventTime { get; set; }
        /// <summary>
        /// This is the memberless AccountViewModel of the same namespace, so no account data
        /// survives deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "account")]
        public AccountViewModel Account { get; set; }
        [JsonProperty(PropertyName = "eventCode")]
        public int EventCode { get; set; }
        [JsonProperty(PropertyName = "eventType")]
        public string EventType { get; set; }
        [JsonProperty(PropertyName = "deviceDataConverted")]
        public DeviceDataViewModel DeviceDataConverted { get; set; }
        [JsonProperty(PropertyName = "deviceName")]
        public string DeviceName { get; set; }
        [JsonProperty(PropertyName = "latitude")]
        public double Latitude { get; set; }
        [JsonProperty(PropertyName = "Longitude")]
        public double Longitude { get; set; }
        [JsonProperty(PropertyName = "address")]
        public AddressViewModel Address { get; set; }
    }
}
