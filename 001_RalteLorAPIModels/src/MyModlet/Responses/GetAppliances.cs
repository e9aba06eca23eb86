/*
 * Describes the appliances returned to a client. Each entry ties a named appliance to a device
 * MAC, a channel position and a channel id, a device id, and an optional thermostat. The response
 * holds the list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Responses
{
    public class ApplianceInfo
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        [JsonProperty("channelPosition")]
        public int ChannelPosition { get; set; }

        [JsonProperty("channelId")]
        public int ChannelId { get; set; }

        [JsonProperty("modletId")]
        public int ModletId { get; set; }

        /// <summary>
        /// This is nullable, so an appliance without a thermostat serializes it as null rather than
        /// 0.
        /// </summary>
        [JsonProperty("thermostatId")]
        public int? ThermostatId { get; set; }
    }

    public class GetAppliances : APIResponse
    {
        [JsonProperty("appliances")]
        public List<ApplianceInfo> Appliances { get; set; }

        /// <summary>
        /// The list starts empty, so a response with no appliances gives an empty JSON array and
        /// not null.
        /// </summary>
        public GetAppliances()
        {
            this.Appliances = new List<ApplianceInfo>();
        }
    }
}
