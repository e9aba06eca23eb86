/*
 * Request bodies for participation queries: by event, across a program's events, results for a set
 * of events, load per zip code for one event, and baseline analytics for one event. Every one
 * except the zip-code request names its load type or types.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.DemandResponse.Common;

namespace RalteLor.API.Models.DemandResponse.Participation.Requests
{
    public class GetByEventId
    {
        /// <summary>
        /// A public field, which Json.NET maps just like the properties.
        /// </summary>
        [JsonProperty("eventId")]
        public int EventId;
        [JsonProperty("loadType")]
        public DRLoadTypes LoadType { get; set; }
    }

    public class GetAllEvents
    {
        [JsonProperty("programName")]
        public string ProgramName { get; set; }
        [JsonProperty("loadTypes")]
        public List<DRLoadTypes> LoadTypes { get; set; }
    }

    public class ParticipationResults
    {
        /// <summary>
        /// A list of event ids, sent under the key eventId.
        /// </summary>
        [JsonProperty("eventId")]
        public List<int> EventIds { get; set; }
        [JsonProperty("loadType")]
        public DRLoadTypes LoadType { get; set; }
    }

    public class GetLoadByZipCodeForDREvent
    {
        [JsonProperty("eventId")]
        public int EventId { get; set; }
        /// <summary>
        /// A plain flag that reads false when the key is absent.
        /// </summary>
        [JsonProperty("computeAvgPower")]
        public bool ComputeAvgPower { get; set; }
    }

    public class GetBaselineAndAnalytics
    {
        [JsonProperty("eventId")]
        public int EventId { get; set; }
        [JsonProperty("loadType")]
        public DRLoadTypes LoadType { get; set; }
    }
}
