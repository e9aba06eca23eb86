/*
 * Pairs a zip code with one numeric value and a string naming the kind of value, for JSON
 * exchange.
 */
using RalteLor.API.Models.Rewards.ViewModels;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class DemographicData
    {
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
        [JsonProperty("data")]
        public double Data { get; set; }
        [JsonProperty("dataType")]
        public string DataType { get; set; }
    }
}
