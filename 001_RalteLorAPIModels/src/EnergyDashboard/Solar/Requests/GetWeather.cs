/*
 * Request giving a location as latitude and longitude strings rather than as numbers.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.EnergyDashboard.Solar.Requests
{
    public class GetWeather
    {
        [JsonProperty("latitude")]
        public string Latitude { get; set; }
        [JsonProperty("longitude")]
        public string Longitude { get; set; }
    }
}
