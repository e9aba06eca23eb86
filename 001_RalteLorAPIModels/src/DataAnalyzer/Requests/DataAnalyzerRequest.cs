/*
 * Holds plain serializable data classes with no logic, each carrying only the values of one data
 * analyzer request. Most map PascalCase properties to camelCase JSON keys through Newtonsoft's
 * JsonProperty. The rest keep their member names as keys or expose public fields, which Newtonsoft
 * binds too. Time ranges recur as a start and end DateTime, usually with a list of MacChannelPair
 * and an interval in minutes, so many requests share one shape.
 */
using System;
using System.Collections.Generic;
using RalteLor.API.Models.DemandResponse.Common;
using AWS = RalteLor.API.Models.AWS;

namespace RalteLor.API.Models.DataAnalyzer.Requests
{
    /// <summary>
    /// Has no JsonProperty attributes, so the JSON key is the member name "DalberaDRGroupDeviceInfo"
    /// exactly.
    /// </summary>
    public class AddDalberaDRGroupDeviceInfoToAWS
    {
        public List<AWS.DalberaDRGroupDeviceInfo> DalberaDRGroupDeviceInfo { get; set; }
    }

    public class AddRealTimeLoadCurves
    {
        /// <summary>
        /// DRLoadTypes comes from the DemandResponse.Common namespace and is read under the JSON
        /// key drLoadType.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("drLoadType")]
        public DRLoadTypes DRLoadType { get; set; }

        [Newtonsoft.Json.JsonProperty("realTimeLoadCurves")]
        public List<AWS.RealTimeLoadCurve> RealTimeLoadCurves { get; set; }
    }

    public class AddThermostatReadingsToStream
    {
        /// <summary>
        /// Each reading is a KinesisReading specialised to Byte.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("thermostatReadings")]
        public List<AWS.KinesisReading<Byte>> ThermostatReadings { get; set; }
    }

    public class AddGEReadingsToStream
    {
        [Newtonsoft.Json.JsonProperty("readings")]
        public List<AWS.GEEnergyReading> Readings { get; set; }
    }

    public class CreateElasticacheNode
    {
        [Newtonsoft.Json.JsonProperty("cacheClusterId")]
        public string CacheClusterId { get; set; }

        [Newtonsoft.Json.JsonProperty("numCacheNodes")]
        public int NumCacheNodes { get; set; }

        [Newtonsoft.Json.JsonProperty("cacheNodeType")]
        public string CacheNodeType { get; set; }

        [Newtonsoft.Json.JsonProperty("engine")]
        public string Engine { get; set; }

        [Newtonsoft.Json.JsonProperty("cacheSecurityGroupNames")]
        public List<string> CacheSecurityGroupNames { get; set; }

        /// <summary>
        /// Is false when the key is absent, since bool defaults to false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("forDR")]
        public bool ForDR { get; set; }
    }

    public class DeleteElasticacheNode
    {
        /// <summary>
        /// Deletion names the node by cacheName, a different key from the cacheClusterId used at
        /// creation.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("cacheName")]
        public string CacheName { get; set; }
    }

    public class GetKinesisStreamRecords
    {
        [Newtonsoft.Json.JsonProperty("streamName")]
        public string StreamName { get; set; }
    }

    /// <summary>
    /// Same range-and-pairs shape as GetLoadCurve, but without an interval.
    /// </summary>
    public class GetRealTimeAnalyticsReadings
    {
        [Newtonsoft.Json.JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("macChannelPairs")]
        public List<AWS.MacChannelPair> MacChannelPairs { get; set; }
    }

    public class GetLatestLoadByZipCode
    {
        [Newtonsoft.Json.JsonProperty("programName")]
        public string ProgramName { get; set; }

        [Newtonsoft.Json.JsonProperty("computeAvgPower")]
        public bool ComputeAvgPower { get; set; }
    }

    public class GetZipCodesLoadByTimeRange
    {
        /// <summary>
        /// Keys here are startTime and endTime, without the UTC suffix used by the other range
        /// requests.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("startTime")]
        public DateTime StartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("endTime")]
        public DateTime EndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("programName")]
        public string ProgramName { get; set; }

        [Newtonsoft.Json.JsonProperty("computeAvg")]
        public bool ComputeAvg { get; set; }
    }
    public class UpdateStreamReferenceData
    {

        /// <summary>
        /// The key is the singular applicationName even though the value is a list of names.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("applicationName")]
        public List<string> ApplicationNames { get; set; }

        [Newtonsoft.Json.JsonProperty("dataToAdd")]
        public string DataToAdd { get; set; }

        [Newtonsoft.Json.JsonProperty("columnDelimiter")]
        public string ColumnDelimiter { get; set; }

        [Newtonsoft.Json.JsonProperty("rowDelimiter")]
        public string RowDelimiter { get; set; }

        /// <summary>
        /// Each entry pairs a column name with its SQL type, given as a string.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("columnNameAndSqlType")]
        public Dictionary<string, string> ColumnNameAndSqlType { get; set; }

        /// <summary>
        /// Defaults to false when omitted.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("overwriteExistingData")]
        public bool OverwriteExistingData { get; set; }
        
    }

    public class CompareReadings
    {
        [Newtonsoft.Json.JsonProperty("table")]
        public string Table { get; set; }

        [Newtonsoft.Json.JsonProperty("macAddress")]
        public string MacAddress { get; set; }

        [Newtonsoft.Json.JsonProperty("channelPosition")]
        public int ChannelPosition { get; set; }

        /// <summary>
        /// Range bounds are plain int epoch seconds, not DateTime values like the other range
        /// requests.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("startEpochSeconds")]
        public int StartEpochSeconds { get; set; }

        [Newtonsoft.Json.JsonProperty("endEpochSeconds")]
        public int EndEpochSeconds { get; set; }
    }

    /// <summary>
    /// LoadType is bound from drLoadType, the same key AddRealTimeLoadCurves uses.
    /// </summary>
    public class GetRealTimeLoadCurve
    {
        [Newtonsoft.Json.JsonProperty("drLoadType")]
        public DRLoadTypes LoadType { get; set; }

        [Newtonsoft.Json.JsonProperty("groupName")]
        public string GroupName { get; set; }

        /// <summary>
        /// A list, so one request can cover several separate windows.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("dateRanges")]
        public List<DateRange> DateRanges { get; set; }

        [Newtonsoft.Json.JsonProperty("computeAvgPower")]
        public bool ComputeAvgPower { get; set; }
    }

    /// <summary>
    /// Keys are startDateUtc and endDateUtc with a lowercase "tc", unlike the startDateUTC keys
    /// elsewhere in this file, so JSON written for one shape does not match the other by exact
    /// name.
    /// </summary>
    public class DateRange
    {
        [Newtonsoft.Json.JsonProperty("startDateUtc")]
        public DateTime StartDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("endDateUtc")]
        public DateTime EndDateUtc { get; set; }
    }

    public class AddDeviceLastReadingTimes
    {
        [Newtonsoft.Json.JsonProperty("deviceLastReadingTimes")]
        public List<AWS.DeviceLastReadingTime> DeviceLastReadingTimes { get; set; }
    }

    public class GetDeviceLastReadingTimes
    {
        [Newtonsoft.Json.JsonProperty("deviceIdentifiers")]
        public List<AWS.DeviceIdentifier> DeviceIdentifiers { get; set; }
    }

    public class AddReadingsToAWS
    {

        /// <summary>
        /// A public field with no attribute, so its JSON key is clientReadings.
        /// </summary>
        public List<AWS.ClientReading> clientReadings;
    }

    public class AddBaselineUsageToAWS
    {
        [Newtonsoft.Json.JsonProperty("baselineUsage")]
        public AWS.BaselineUsage BaselineUsage { get; set; }
    }

    public class GetOnModlets
    {
        [Newtonsoft.Json.JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("macChannelPairs")]
        public List<AWS.MacChannelPair> MacChannelPairs { get; set; }

        /// <summary>
        /// Bound from wattageThresholds, the key GetCoolingHours uses for a list; here it holds one
        /// int.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("wattageThresholds")]
        public int WattageThreshold { get; set; }

        [Newtonsoft.Json.JsonProperty("timeIntervalInMinutes")]
        public int TimeIntervalInMinutes { get; set; }
    }

    public class GetModletLastReadingTimes
    {
        [Newtonsoft.Json.JsonProperty("macChannelPairs")]
        public List<AWS.MacChannelPair> MacChannelPairs { get; set; }
    }

    public class GetCoolingHours
    {
        [Newtonsoft.Json.JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("macChannelPairs")]
        public List<AWS.MacChannelPair> MacChannelPairs { get; set; }

        [Newtonsoft.Json.JsonProperty("wattageThresholds")]
        public List<int> WattageThresholds { get; set; }

        [Newtonsoft.Json.JsonProperty("timeIntervalInMinutes")]
        public int TimeIntervalInMinutes { get; set; }
    }

    public class GetLoadCurve
    {
        /// <summary>
        /// The end is declared before the start; Newtonsoft writes members in declaration order, so
        /// serialized output lists endDateUTC first, while reading is unaffected.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("macChannelPairs")]
        public List<AWS.MacChannelPair> MacChannelPairs { get; set; }

        [Newtonsoft.Json.JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("timeIntervalInMinutes")]
        public int TimeIntervalInMinutes { get; set; }
    }

    /// <summary>
    /// Same four members and keys as GetLoadCurve.
    /// </summary>
    public class GetPowerReadings
    {
        [Newtonsoft.Json.JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("macChannelPairs")]
        public List<AWS.MacChannelPair> MacChannelPairs { get; set; }

        [Newtonsoft.Json.JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("timeIntervalInMinutes")]
        public int TimeIntervalInMinutes { get; set; }
    }

    /// <summary>
    /// Like GetPowerReadings, without an interval.
    /// </summary>
    public class GetReadingsForEnergySummary
    {
        [Newtonsoft.Json.JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }

        [Newtonsoft.Json.JsonProperty("macChannelPairs")]
        public List<AWS.MacChannelPair> MacChannelPairs { get; set; }

        [Newtonsoft.Json.JsonProperty("startDateUTC")]
        public DateTime StartDateUTC { get; set; }
    }

    public class GetBaselineUsageFromAWS
    {
        /// <summary>
        /// userID is an int, so an absent key leaves it at zero.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("regKey")]
        public string RegKey { get; set; }

        [Newtonsoft.Json.JsonProperty("userID")]
        public int UserID { get; set; }
    }

    public class GetUsersFromAWS
    {
        /// <summary>
        /// No attribute, so the key is written as Emails.
        /// </summary>
        public List<string> Emails { get; set; }
    }

    public class AddUsersToAWS
    {
        public List<AWS.User> Users { get; set; }
    }
    public class CreateTables
    {
        /// <summary>
        /// The field tables is bound from tableNames, as in DescribeTables.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tableNames")]
        public List<string> tables;
    }

    public class DescribeTables
    {
        [Newtonsoft.Json.JsonProperty("tableNames")]
        public List<string> tables;
    }

    public class DeleteTables
    {
        /// <summary>
        /// Unlike CreateTables and DescribeTables, this field has no attribute, so its key is
        /// tables.
        /// </summary>
        public List<string> tables;
    }

    /// <summary>
    /// Public fields with no attributes, so each JSON key equals the field name. Units appear in
    /// the names: minutes for offsets and windows, seconds for reading resolution.
    /// </summary>
    public class GetDemandResponseEventReport
    {
        public DateTime eventStartDateTime;
        public int eventLengthInMinutes;
        public DateTime baselineStartDate;
        public DateTime baselineEndDate;
        public int loadCurveDailyStartOffsetInMinutes;
        public int readingsResolutionInSeconds;
        public int preEventFitInMinutes;
        public int preEventBlackoutInMinutes;
        public int postEventFitInMinutes;
        public int postEventBlackoutInMinutes;
        public int numberOfBestFitCurvesToBlend;
        /// <summary>
        /// Arrays get no default, so groupNames and emails stay null when omitted.
        /// </summary>
        public string[] groupNames;
        public string fileName;
        public string[] emails;
    }

    /// <summary>
    /// Has no members, so it serializes to an empty JSON object.
    /// </summary>
    public class GetDeviceDataFromFTP
    {
    }

    /// <summary>
    /// Repeats the curve-shaping and output fields of GetDemandResponseEventReport, without the
    /// event and fit settings.
    /// </summary>
    public class GetDailyLoadCurves
    {
        public DateTime startDate;
        public DateTime endDate;
        public int loadCurveDailyStartOffsetInMinutes;
        public int readingsResolutionInSeconds;
        public string[] groupNames;
        public string fileName;
        public string[] emails;
    }

    public class TransferReadingsToAWS
    {
        [Newtonsoft.Json.JsonProperty("macAddresses")]
        public List<String> macAddresses;

        [Newtonsoft.Json.JsonProperty("startDateLocal")]
        public DateTime startDateLocal;

        [Newtonsoft.Json.JsonProperty("endDateLocal")]
        public DateTime endDateLocal;

        /// <summary>
        /// A float, so fractional offsets such as 5.5 hours can be expressed; the dates themselves
        /// are local.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("utcOffsetInHours")]
        public float utcOffsetInHours;

        [Newtonsoft.Json.JsonProperty("intervalInMinutes")]
        public int intervalInMinutes;
    }
}
