/*
 * A single OpenADR event as returned to API callers, with one property per JSON key. Only
 * StartTime is typed. Duration, status, opt state, the signal fields and the test and response
 * flags are all kept as strings, so callers must parse them.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.OpenADR.Event
{
    /// <summary>
    /// Description: Event model to return to api
    /// </summary>
    public class Event
    {
        [JsonProperty("id")]
        public string Id { get; set; }
        /// <summary>
        /// As a non-nullable DateTime, StartTime becomes DateTime.MinValue when its key is missing.
        /// </summary>
        [JsonProperty("startTime")]
        public DateTime StartTime { get; set; }
        [JsonProperty("duration")]
        public string Duration { get; set; }
        [JsonProperty("status")]
        public string Status { get; set; }
        [JsonProperty("optState")]
        public string OptState { get; set; }
        [JsonProperty("marketContext")]
        public string MarketContext { get; set; }
        [JsonProperty("signalType")]
        public string SignalType { get; set; }
        [JsonProperty("signalValue")]
        public string SignalValue { get; set; }
        [JsonProperty("vtnComment")]
        public string VtnComment { get; set; }
        /// <summary>
        /// TestEvent and ResponseRequired are strings, not bools, so callers must compare text
        /// values.
        /// </summary>
        [JsonProperty("testEvent")]
        public string TestEvent { get; set; }
        [JsonProperty("responseRequired")]
        public string ResponseRequired { get; set; }
    }
}
