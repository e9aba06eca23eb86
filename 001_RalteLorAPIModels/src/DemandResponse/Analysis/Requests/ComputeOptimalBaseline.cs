/*
 * Request model gathering the inputs for a baseline computation: the group, program and load type,
 * a date window with a daily offset into the load curve, MyModlet load-curve options, an already
 * built LoadCurves set, the event's time and duration, all event dates, how many curves to blend,
 * and buffer and sample durations before and after the event. Its first seven fields repeat those
 * of GetLoadCurves with the same JSON names, so one can be filled from the other. Every member is
 * a public field, and the class does not extend APIRequest, so no email address travels with it.
 */
using MMDemandResponse = RalteLor.API.Models.MyModlet.DemandResponse;
using MMDRObjModel = RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common;

namespace RalteLor.API.Models.DemandResponse.Analysis.Requests
{
    /// <summary>
    /// Value-type fields missing from the JSON keep their defaults: DateTime.MinValue for the
    /// dates, TimeSpan.Zero for every duration, and 0 for NumCurvesToBlend and the LoadType enum.
    /// GroupName, ProgramName, the options, LoadCurves and AllEventDates stay null. For example, a
    /// body with only startDate and endDate leaves EventDuration at zero length.
    /// </summary>
    public class ComputeOptimalBaseline
    {
        /// <summary>
        /// groupName
        /// </summary>
        [JsonProperty(PropertyName = "groupName")]
        public string GroupName;

        /// <summary>
        /// programName
        /// </summary>
        [JsonProperty(PropertyName = "programName")]
        public string ProgramName;

        /// <summary>
        /// loadType
        /// </summary>
        [JsonProperty(PropertyName = "loadType")]
        public DRLoadTypes LoadType;

        /// <summary>
        /// startDate
        /// </summary>
        [JsonProperty(PropertyName = "startDate")]
        public DateTime StartDate;

        /// <summary>
        /// endDate
        /// </summary>
        [JsonProperty(PropertyName = "endDate")]
        public DateTime EndDate;

        /// <summary>
        /// loadCurveDailyOffset
        /// </summary>
        [JsonProperty(PropertyName = "loadCurveDailyOffset")]
        public TimeSpan LoadCurveDailyOffset;

        /// <summary>
        /// myModletLoadCurveOptions
        /// </summary>
        [JsonProperty(PropertyName = "myModletLoadCurveOptions")]
        public MMDRObjModel.LoadCurveOptions MyModletLoadCurveOptions;

        /// <summary>
        /// loadCurves
        /// </summary>
        [JsonProperty(PropertyName = "loadCurves")]
        public MMDemandResponse.LoadCurves LoadCurves;

        /// <summary>
        /// eventTime
        /// </summary>
        [JsonProperty(PropertyName = "eventTime")]
        public DateTime EventTime;

        /// <summary>
        /// eventDuration
        /// </summary>
        [JsonProperty(PropertyName = "eventDuration")]
        public TimeSpan EventDuration;

        /// <summary>
        /// allEventDates
        /// </summary>
        [JsonProperty(PropertyName = "allEventDates")]
        public IEnumerable<DateTime> AllEventDates;

        /// <summary>
        /// numCurvesToBlend
        /// </summary>
        [JsonProperty(PropertyName = "numCurvesToBlend")]
        public int NumCurvesToBlend;

        /// <summary>
        /// preEventBufferDuration
        /// </summary>
        [JsonProperty(PropertyName = "preEventBufferDuration")]
        public TimeSpan PreEventBufferDuration;

        /// <summary>
        /// preEventSampleDuration
        /// </summary>
        [JsonProperty(PropertyName = "preEventSampleDuration")]
        public TimeSpan PreEventSampleDuration;

        /// <summary>
        /// postEventBufferDuration
        /// </summary>
        [JsonProperty(PropertyName = "postEventBufferDuration")]
        public TimeSpan PostEventBufferDuration;

        /// <summary>
        /// postEventSampleDuration
        /// </summary>
        [JsonProperty(PropertyName = "postEventSampleDuration")]
        public TimeSpan PostEventSampleDuration;
    }
}
