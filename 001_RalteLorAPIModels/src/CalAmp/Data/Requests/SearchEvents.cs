/*
 * Request body for an event search, nested as search, then searchTerms with eventTime and
 * deviceId, beside a sort list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.CalAmp.Devices.ViewModels;

namespace RalteLor.API.Models.CalAmp.Data.Requests
{
    public class SearchEvents
    {
        [JsonProperty(PropertyName = "search")]
        public Search Search { get; set; }
    }
    public class Search
    {
        [JsonProperty(PropertyName = "searchTerms")]
        public SearchTerms SearchTerms { get; set; }
        [JsonProperty(PropertyName = "sort")]
        public List<string> Sort { get; set; }
    }
    public class SearchTerms
    {

        /// <summary>
        /// Sent as given, with no date formatting here; an unset EventTime or Sort serializes as
        /// JSON null under Json.NET defaults.
        /// </summary>
        [JsonProperty(PropertyName = "eventTime")]
        public string EventTime { get; set; }
        [JsonProperty(PropertyName = "deviceId")]
        public int DeviceId { get; set; }
    }
}
