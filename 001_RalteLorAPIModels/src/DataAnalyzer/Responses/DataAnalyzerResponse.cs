/*
 * Holds response data classes, most of which derive from APIResponse and so carry a status
 * APIError alongside their own fields. GetPowerReadings and GetReadingsForEnergySummary do not
 * derive, so they carry no status. Where a constructor has a body, it pre-fills lists or objects,
 * so an unfilled response serializes with empty values rather than null.
 */
using System;
using System.Collections.Generic;
using AWS = RalteLor.API.Models.AWS;
using CommonResponses = RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DataAnalyzer.Responses
{
    public class DeleteTables : CommonResponses.APIResponse
    {
        /// <summary>
        /// Holds a bool per string key; the empty constructor leaves it null until it is filled.
        /// </summary>
        public Dictionary<string, bool> deletionStatus;

        public DeleteTables() { }
    }

    /// <summary>
    /// Adds no fields, so it carries only the inherited status.
    /// </summary>
    public class GetDemandResponseEventReport : CommonResponses.APIResponse
    {
        public GetDemandResponseEventReport() { }
    }

    public class GetDeviceDataFromFTP : CommonResponses.APIResponse
    {
        public GetDeviceDataFromFTP() { }
    }

    public class GetDailyLoadCurves : CommonResponses.APIResponse
    {
        public GetDailyLoadCurves() { }
    }

    public class GetPowerReadings
    {
        public GetPowerReadings()
        {
            // Lists start empty, and Newtonsoft's default creation handling adds deserialized
            // items into these existing lists rather than replacing them.
            AverageMinReadings = new List<AWS.AverageMinReading>();
            AverageFifteenMinReadings = new List<AWS.AverageFifteenMinReading>();
            AverageDayReadings = new List<AWS.AverageDayReading>();
            SecondReadings = new List<AWS.SecondReading>();
        }

        [Newtonsoft.Json.JsonProperty("AverageDayReadings")]
        public List<AWS.AverageDayReading> AverageDayReadings { get; set; }

        [Newtonsoft.Json.JsonProperty("AverageFifteenMinReadings")]
        public List<AWS.AverageFifteenMinReading> AverageFifteenMinReadings { get; set; }

        [Newtonsoft.Json.JsonProperty("AverageMinReadings")]
        public List<AWS.AverageMinReading> AverageMinReadings { get; set; }

        [Newtonsoft.Json.JsonProperty("SecondReadings")]
        public List<AWS.SecondReading> SecondReadings { get; set; }
    }

    public class GetReadingsForEnergySummary
    {
        public GetReadingsForEnergySummary()
        {
            averageMinReadings = new List<AWS.AverageMinReading>();
            averageFifteenMinReadings = new List<AWS.AverageFifteenMinReading>();
            averageDayReadings = new List<AWS.AverageDayReading>();
        }

        /// <summary>
        /// No attributes and lowercase-first names, so the JSON keys start lowercase, unlike
        /// GetPowerReadings; there is no list of second readings here.
        /// </summary>
        public List<AWS.AverageDayReading> averageDayReadings { get; set; }

        public List<AWS.AverageFifteenMinReading> averageFifteenMinReadings { get; set; }

        public List<AWS.AverageMinReading> averageMinReadings { get; set; }
    }

    public class GetBaselineUsageFromAWS : CommonResponses.APIResponse
    {
        /// <summary>
        /// base() runs APIResponse's implicit constructor, which sets nothing, so status stays null
        /// while BaselineUsage starts as an empty object.
        /// </summary>
        public GetBaselineUsageFromAWS() : base()
        {
            BaselineUsage = new AWS.BaselineUsage();
        }

        [Newtonsoft.Json.JsonProperty("baselineUsage")]
        public AWS.BaselineUsage BaselineUsage { get; set; }
    }

    public class ProcessNewAveragesTest : CommonResponses.APIResponse
    {
        public TimeSpan Time { get; set; }
        public double Mean { get; set; }
        public double Variance { get; set; }
        public double Skew { get; set; }
    }

    public class ProcessNewReadingsTest : CommonResponses.APIResponse
    {
        public TimeSpan Time { get; set; }
    }

    public class GetUsersFromAWS : CommonResponses.APIResponse
    {
        public List<AWS.User> Users { get; set; }
    }

    public class TransferReadingsToAWS : CommonResponses.APIResponse
    {
        /// <summary>
        /// Public fields: a double per string key plus counts of items written and rejected; the
        /// dictionary starts null and the counts start at zero.
        /// </summary>
        public Dictionary<string, double> ConsumedCapacity;

        public int itemsWritten;
        public int itemsRejected;
    }
}
