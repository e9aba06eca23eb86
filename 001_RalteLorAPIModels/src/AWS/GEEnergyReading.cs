using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.AWS
{
    /// <summary>
    /// Reading with a string user id and a group name; power and epoch are ints.
    /// </summary>
    public class GEEnergyReading
    {
        [JsonProperty("geUserId")]
        public string GEUserid { get; set; }
        [JsonProperty("groupName")]
        public string GroupName { get; set; }
        [JsonProperty("power")]
        public int Power { get; set; }
        [JsonProperty("epochSeconds")]
        public int EpochSeconds { get; set; }
        [JsonProperty("createdAt")]
        public DateTime CreatedAt { get; set; }

    }
}
