/*
 * Each of the three event kinds stays null unless its member appears in the JSON, so callers test
 * each one before use.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Data.ViewModels
{
    public class ResultsViewModel
    {
        [JsonProperty(PropertyName = "avlEvent")]
        public EventViewModel AvlEvent { get; set; }

        [JsonProperty(PropertyName = "vehicleBusCapabilitiesEvent")]
        public EventViewModel VehicleBusCapabilitiesEvent { get; set; }

        [JsonProperty(PropertyName = "dtcEvent")]
        public EventViewModel DtcEvent { get; set; }
    }
}
