/*
 * Geocoding result pairing a formatted address with its geometry, using the keys geometry and
 * formatted_address.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.EnergyDashboard.ViewModels
{
    public class GeocodingComponent
    {
        [JsonProperty("geometry")]
        public Geometry Geometry { get; set; }
        [JsonProperty("formatted_address")]
        public string FormattedAddress { get; set; }
    }
}
