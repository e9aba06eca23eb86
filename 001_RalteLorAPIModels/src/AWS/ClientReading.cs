/*
 * Carries one reading read from JSON, with Newtonsoft attributes mapping camelCase JSON names onto
 * PascalCase properties; the file defines no name class or comparers.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.AWS
{
    public class ClientReading
    {
        /// <summary>
        /// Nullable, so a JSON null or an absent modletId leaves this null rather than 0.
        /// </summary>
        [JsonProperty("modletId")]
        public int? ModletId { get; set; }

        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        /// <summary>
        /// The short type limits channel, power and interval values to -32768..32767.
        /// </summary>
        [JsonProperty("channelPosition")]
        public short ChannelPosition { get; set; }

        [JsonProperty("epochSeconds")]
        public int EpochSeconds { get; set; }

        [JsonProperty("power")]
        public short Power { get; set; }

        [JsonProperty("interval")]
        public short Interval { get; set; }

        [JsonProperty("timeCovered")]
        public int TimeCovered { get; set; }

        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

        [JsonProperty("segmentConnectionString")]
        public string SegmentConnectionString { get; set; }

        [JsonProperty("registrationKey")]
        public string RegistrationKey { get; set; }
    }
}
