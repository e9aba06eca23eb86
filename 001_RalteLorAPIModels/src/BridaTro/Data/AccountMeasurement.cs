/*
 * Maps an account-level measurement payload and a price-signal payload to and from JSON through
 * Newtonsoft attributes. AccountMeasurement carries identifying strings and dates plus three
 * lists: service locations, per-location measurements, and measurements grouped by category and
 * source. The last two lists share the DataMeasurement row type. PriceSignal starts a separate
 * chain, PriceSignal to HourlyRateForecast to RealTimePriceSummary, with each level adding one
 * JSON object layer. The classes hold no logic, so mapping rests wholly on the attribute key
 * strings, which must match the payload exactly.
 */
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.BridaTro.Data
{
	#region Account Measurement

	public class AccountMeasurement
    {
        #region Properties

        [Newtonsoft.Json.JsonProperty("Domain")]
        public string Domain { get; set; }

        [Newtonsoft.Json.JsonProperty("SubDomain")]
        public string SubDomain { get; set; }

        /// <summary>
        /// PeriodStart, PeriodEnd and CreatedDateTime cannot be null, so each reads as
        /// DateTime.MinValue when its key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("PeriodStart")]
        public DateTime PeriodStart { get; set; }

        [Newtonsoft.Json.JsonProperty("PeriodEnd")]
        public DateTime PeriodEnd { get; set; }

        /// <summary>
        /// BillMonth is a plain string rather than a date, so no month format is checked when it is
        /// read.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("BillMonth")]
        public string BillMonth { get; set; }

        [Newtonsoft.Json.JsonProperty("CreatedDateTime")]
        public DateTime CreatedDateTime { get; set; }

        [Newtonsoft.Json.JsonProperty("Type")]
        public string Type { get; set; }

        [Newtonsoft.Json.JsonProperty("AccountNumber")]
        public string AccountNumber { get; set; }

        [Newtonsoft.Json.JsonProperty("AccountName")]
        public string AccountName { get; set; }

        [Newtonsoft.Json.JsonProperty("DataScope")]
        public string DataScope { get; set; }

        /// <summary>
        /// The wire key is "Datagrain" while the C# name is DataGranularity; renaming the property
        /// is harmless, but changing the attribute string breaks the mapping.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("Datagrain")]
        public string DataGranularity { get; set; }

        [Newtonsoft.Json.JsonProperty("MeasurementDatatype")]
        public string MeasurementDatatype { get; set; }

        /// <summary>
        /// Each entry only wraps the uint LocationId read from the "ServiceLocation" key; the list
        /// is null when its key is absent.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ServiceLocationList")]
        public List<ServiceLocation> ServiceLocations { get; set; }

        [Newtonsoft.Json.JsonProperty("ServiceLocationMeasurement")]
        public List<DataMeasurement> ServiceLocationMeasurements { get; set; }

        /// <summary>
        /// The key string is kept exactly as the payload spells it; each entry holds its own
        /// Measurements list, so this member nests two list levels.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("MeasurementDataCatageoryWiseBreakup")]
        public List<MeasurementDataCategorization> MeasurementDataCategorized { get; set; }

        #endregion Properties
    }

    #endregion Account Measurement

    #region Service Location

    public class ServiceLocation
    {
        #region Properties

        /// <summary>
        /// A uint holds 0 through 4294967295, so a negative location value in the payload cannot be
        /// represented here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ServiceLocation")]
        public uint LocationId { get; set; }
        
        #endregion Properties
    }

    #endregion Service Location

    #region Data Measurements

    /// <summary>
    /// Shared row type, used both for ServiceLocationMeasurements and inside each
    /// MeasurementDataCategorization, so a change here alters both lists.
    /// </summary>
    public class DataMeasurement
    {
        #region Properties

        [Newtonsoft.Json.JsonProperty("StartTime")]
        public DateTime StartTime { get; set; }

        [Newtonsoft.Json.JsonProperty("EndTime")]
        public DateTime EndTime { get; set; }

        [Newtonsoft.Json.JsonProperty("Value")]
        public int Value{get; set; }

        /// <summary>
        /// Value carries no unit of its own; read it together with Units, which is mapped from the
        /// "UoM" key.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("UoM")]
        public string Units { get; set; }
        #endregion Properties
    }

    #endregion Datat Measurement

    #region MeasurementDataCategorization

    public class MeasurementDataCategorization
    {
        #region Properties

        [Newtonsoft.Json.JsonProperty("MeasurementDataCatageory")]
        public string DataCategory { get; set; }

        [Newtonsoft.Json.JsonProperty("MeasurementDataSource")]
        public string DataSource { get; set; }

        [Newtonsoft.Json.JsonProperty("Measurements")]
        public List<DataMeasurement> Measurements { get; set; }

        #endregion Properties
    }

    #endregion MeasurementDataCategorization

    #region Price Signal

    /// <summary>
    /// Top of the price chain: a payload shaped {"HourlyRateForecast":{"RTP_Summary":{...}}} fills
    /// PriceSignal, then HourlyRateForecast, then RealTimePriceSummary, and any missing level
    /// leaves that property null.
    /// </summary>
    public class PriceSignal
    {
        #region Properties

        [Newtonsoft.Json.JsonProperty("HourlyRateForecast")]
        public HourlyRateForecast HourlyRateForecast { get; set; }
        #endregion Properties
    }

    #endregion Price Signal

    #region HourlyRateForecast

    public class HourlyRateForecast
    {
        #region Properties
        [Newtonsoft.Json.JsonProperty("RTP_Summary")]
        public RealTimePriceSummary RealTimePriceSummary { get; set; }
        #endregion
    }

    #endregion HourlyRateForecast
    
    #region RealTimePriceSummary

    /// <summary>
    /// Domain and SubDomain use the same keys as on AccountMeasurement, but the two classes share
    /// no base type.
    /// </summary>
    public class RealTimePriceSummary
    {
        #region Properties

        [Newtonsoft.Json.JsonProperty("BillPeriodDetails")]
        public BillPeriodDetails BillPeriodDetails { get; set; }

        [Newtonsoft.Json.JsonProperty("Domain")]
        public string Domain { get; set; }

        [Newtonsoft.Json.JsonProperty("Segment")]
        public string Segment{ get; set; }

        [Newtonsoft.Json.JsonProperty("SubDomain")]
        public string SubDomain { get; set; }

        #endregion Properties
    }

    #endregion RealTimePriceSummary
}
