/*
 * Modlet as exchanged with the client, carrying its identity, hardware and firmware versions,
 * location, owner, timestamps and a set of channels. The constructor takes a ModletType and
 * pre-builds the channel list. A ModletBean gets one channel and every other type gets two,
 * numbered from 1. None of the slots the constructor builds has an appliance set.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Infrastructure;

namespace RalteLor.API.Models.MyModlet.Commissioning.ClientModels
{
    public class ClientModlet
    {
        [JsonProperty("modletId")]
        public int? ModletId { get; set; }

        [JsonProperty("dongleMacAddress")]
        public string DongleMacAddress { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("hwVersion")]
        public string HWVersion { get; set; }

        [JsonProperty("fwVersion")]
        public string FWVersion { get; set; }

        [JsonProperty("isOTA")]
        public bool IsOTA { get; set; }

        [JsonProperty("locationId")]
        public int? LocationId { get; set; }

        [JsonProperty("locationName")]
        public string LocationName { get; set; }

        [JsonProperty("macAddress")]
        public string MacAddress { get; set; } // Will be null or MacAddress formatted as hex string (e.g., 00:13:A2:00:40:A6:85:88)

        /// <summary>
        /// Unlike the other properties, this one is lowercase, but its JSON key networkAddress is
        /// set explicitly.
        /// </summary>
        [JsonProperty("networkAddress")]
        public string networkAddress { get; set; }

        /// <summary>
        /// The constructor fills this with slots whose ChannelPosition runs 1, 2 in order.
        /// </summary>
        [JsonProperty("modletChannels")]
        public IEnumerable<ClientModletChannel> ModletChannels { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        [JsonProperty("updatedAt")]
        public DateTime UpdatedAt { get; set; }

        [JsonProperty("userId")]
        public int UserId { get; set; }

        [JsonProperty("remoteMac")]
        public string RemoteMac { get; set; }

        /// <summary>
        /// This is the only constructor, so every instance starts with channel slots that match the
        /// given type.
        /// </summary>
        public ClientModlet(ModletType type)
        {
            // Only ModletBean takes this branch and gets a single slot at position 1. Any other
            // ModletType value falls through to the two-slot list.
            if (type == ModletType.ModletBean)
            {
                ModletChannels = new List<ClientModletChannel>()
                {
                    new ClientModletChannel() {ChannelPosition = 1},
                };
            }
            else
            {
                ModletChannels = new List<ClientModletChannel>()
                {
                    new ClientModletChannel() {ChannelPosition = 1},
                    new ClientModletChannel() {ChannelPosition = 2},
                };
            }
        }
    }
}
