/*
 * Holds the list that Newtonsoft.Json fills from the "results" array of a geocoding reply, with
 * each entry read as a GeocodingComponent.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.EnergyDashboard.ViewModels
{
    public class GeocodingData
    {
        [JsonProperty("results")]
        public List<GeocodingComponent> Results { get; set; }
    }
}
