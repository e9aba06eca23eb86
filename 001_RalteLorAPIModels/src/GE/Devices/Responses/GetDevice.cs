/*
 * Single-device reply with identity fields, a list of capability strings, model and serial, and
 * the online state, which is kept as a string rather than a bool.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common.Responses;

namespace RalteLor.API.Models.GE.Devices.Responses
{
    public class GetDevice : GEAPIResponse
    {
        [JsonProperty("applianceId")]
        public string ApplianceId;
        [JsonProperty("nickname")]
        public string Nickname;
        [JsonProperty("type")]
        public string Type;
        [JsonProperty("capabilities")]
        public List<string> DeviceCapabilities;
        [JsonProperty("model")]
        public string ModelNumber;
        /// <summary>
        /// The key here is serial, while GEDeviceInfo reads serialNumber.
        /// </summary>
        [JsonProperty("serial")]
        public string SerialNumber;
        [JsonProperty("online")]
        public string OnlineState;
    }
}
