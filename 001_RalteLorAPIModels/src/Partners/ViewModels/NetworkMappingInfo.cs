/*
 * One row of network mapping for a given network code, date and data cohort, with four integer
 * counts.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class NetworkMappingInfo
    {
        [JsonProperty("networkCode")]
        public string NetworkCode { get; set; }

        [JsonProperty("date")]
        public DateTime Date { get; set; }

        [JsonProperty("dataCohortName")]
        public string DataCohortName { get; set; }

        /// <summary>
        /// The counts are plain ints, so they default to 0 when the JSON omits them; a missing
        /// count cannot be told apart from zero.
        /// </summary>
        [JsonProperty("enrolled")]
        public int Enrolled { get; set; }
        
        [JsonProperty("online")]
        public int Online { get; set; }
        
        [JsonProperty("shipped")]
        public int Shipped { get; set; }

        [JsonProperty("setup")]
        public int Setup { get; set; }

    }
}
