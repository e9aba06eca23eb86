using Newtonsoft.Json;
using System;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Responses
{
    /// <summary>
    /// Response for a single demand-response event.
    /// </summary>
    public class Get: APIResponse
    {
        [JsonProperty("eventId")]
        public int EventId { get; set; }

        /// <summary>
        /// Start date of event in Coordinated Universal Time (UTC).
        /// </summary>
        [JsonProperty("eventStartDate")]
        public DateTime EventStartDate { get; set; }

        /// <summary>
        /// End date of event in Coordinated Universal Time (UTC).
        /// </summary>
        [JsonProperty("eventEndDate")]
        public DateTime EventEndDate { get; set; }

        /// <summary>
        /// Length of event in minutes
        /// </summary>
        [JsonProperty("eventLength")]
        public int EventLength { get; set; }

        /// <summary>
        /// Whole points only, since the value is an integer.
        /// </summary>
        [JsonProperty("potentialPoints")]
        public int PotentialPoints { get; set; }

        /// <summary>
        /// Message that appears on a user's home banner.
        /// </summary>
        [JsonProperty("bannershortMessage")]
        public string BannerShortMessage { get; set; }

        /// <summary>
        /// Message that appears on a user's event banner.
        /// </summary>
        [JsonProperty("bannerLongMessage")]
        public string BannerLongMessage { get; set; }

        /// <summary>
        /// The offset (in minutes) from UTC of the home time zone for the event.
        /// </summary>
        [JsonProperty("utcOffset")]
        public int UtcOffset { get; set; }
    }
}
