/*
 * Event search response: the base response fields plus a "response" object holding a results list
 * and a list of error strings.
 */
using System.Collections.Generic;
using RalteLor.API.Models.CalAmp.Common.Responses;
using RalteLor.API.Models.CalAmp.Data.ViewModels;
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Data.Responses
{
    public class SearchEvents : CalAmpAPIResponse
    {
        [JsonProperty(PropertyName = "response")]
        public SearchEventsResponseViewModel Response
        {
            get; set;
        }
    }

    public class SearchEventsResponseViewModel
    {
        [JsonProperty(PropertyName = "results")]
        public List<ResultsViewModel> Results
        {
            get; set;
        }
        /// <summary>
        /// Stays null when the JSON has no "errors" member, so check for null before counting.
        /// </summary>
        [JsonProperty(PropertyName = "errors")]
        public List<string> Errors  { get; set; }
    }
}
