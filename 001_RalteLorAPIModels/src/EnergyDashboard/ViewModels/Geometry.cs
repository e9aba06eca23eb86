/*
 * Wraps a Location under the key location, which nests the coordinates one level deeper.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.EnergyDashboard.ViewModels
{
    public class Geometry
    {
        [JsonProperty("location")]
        public Location Location { get; set; }
    }
}
