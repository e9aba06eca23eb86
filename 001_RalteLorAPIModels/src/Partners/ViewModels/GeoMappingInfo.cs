/*
 * Holds map figures per zip code, date and cohort. Enrolled, online, shipped and setup are int
 * counts, while load and participated are doubles, all bound by camelCase JSON names.
 */
using RalteLor.API.Models.Rewards.ViewModels;
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class GeoMappingInfo
    {
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
        [JsonProperty("date")]
        public DateTime Date { get; set; }
        [JsonProperty("dataCohortName")]
        public string DataCohortName { get; set; }
        [JsonProperty("enrolled")]
        public int Enrolled { get; set; }
        [JsonProperty("online")]
        public int Online { get; set; }
        [JsonProperty("shipped")]
        public int Shipped { get; set; }
        [JsonProperty("setup")]
        public int Setup { get; set; }
        [JsonProperty("load")]
        public double Load { get; set; }
        [JsonProperty("participated")]
        public double Participated { get; set; }
    }
}
