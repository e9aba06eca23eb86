using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.AWS;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    /// <summary>
    /// Get modlet last reading times response
    /// </summary>
    public class GetModletLastReadingTimes
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetModletLastReadingTimes()
        {
            // Starts empty, so an empty result serializes as [].
            LastReadingTimes = new List<ModletLastReadingTime>();
        }

        [JsonProperty(PropertyName = "lastReadingTimes")]
        public List<ModletLastReadingTime> LastReadingTimes { get; set; }
    }
}
