/*
 * Request model for fetching load curves. Program name, load type and group name select the data,
 * start and end dates bound it, a daily offset shifts it, and the MyModlet options shape the
 * curves. It is a plain class with public fields and does not extend APIRequest.
 */
using System;
using RalteLor.API.Models.DemandResponse.Common;
using Newtonsoft.Json;
using MMDRObjModel = RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;

namespace RalteLor.API.Models.DemandResponse.Analysis.Requests
{
    /// <summary>
    /// A missing date deserializes as DateTime.MinValue and a missing offset as TimeSpan.Zero; the
    /// string and options fields stay null.
    /// </summary>
    public class GetLoadCurves
    {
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
        /// groupName
        /// </summary>
        [JsonProperty(PropertyName = "groupName")]
        public string GroupName;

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
    }
}
