/*
 * Request for a baseline computation. It uses the same group, program, date and device filters as
 * GetLoadCurves, and adds preloaded load curves, the event time and duration, the dates of all
 * events, the number of curves to blend, and buffer and sample windows before and after the event.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    public class ComputeOptimalBaseline
    {
        [JsonProperty("groupName")]
        public string GroupName;

        [JsonProperty("programName")]
        public string ProgramName;

        [JsonProperty("startDate")]
        public DateTime StartDate;

        [JsonProperty("endDate")]
        public DateTime EndDate;

        [JsonProperty("loadCurveDailyOffset")]
        public TimeSpan LoadCurveDailyOffset;

        [JsonProperty("includeDehumidifierOnly")]
        public bool IncludeDehumidifierOnly;

        /// <summary>
        /// IncludeWiFi and IncludeZigbee default to true, so JSON that omits them keeps both device
        /// kinds. IncludeDehumidifierOnly defaults to false.
        /// </summary>
        [JsonProperty("includeWiFi")]
        public bool IncludeWiFi = true;

        [JsonProperty("includeZigbee")]
        public bool IncludeZigbee = true;

        [JsonProperty("loadCurves")]
        public LoadCurves LoadCurves;

        [JsonProperty("eventTime")]
        public DateTime EventTime;

        [JsonProperty("eventDuration")]
        public TimeSpan EventDuration;

        [JsonProperty("allEventDates")]
        public IEnumerable<DateTime> AllEventDates;

        [JsonProperty("numCurvesToBlend")]
        public int NumCurvesToBlend;

        [JsonProperty("preEventBufferDuration")]
        public TimeSpan PreEventBufferDuration;

        [JsonProperty("preEventSampleDuration")]
        public TimeSpan PreEventSampleDuration;

        [JsonProperty("postEventBufferDuration")]
        public TimeSpan PostEventBufferDuration;

        [JsonProperty("postEventSampleDuration")]
        public TimeSpan PostEventSampleDuration;
    }
}
