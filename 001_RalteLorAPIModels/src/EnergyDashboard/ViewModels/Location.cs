/*
 * Coordinates read from lat and lng into string properties named Latitude and Longitude.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.EnergyDashboard.ViewModels
{
    public class Location
    {
        [JsonProperty("lat")]
        public string Latitude { get; set; }
        [JsonProperty("lng")]
        public string Longitude { get; set; }
    }
}
