using Newtonsoft.Json;

namespace RalteLor.API.Models.DataSimulator
{
    /// <summary>
    /// One metered energy value for a service location over an interval of epoch seconds.
    /// </summary>
    public class AccountMeasurement
    {

        #region Public Members

        /// <summary>
        /// Time of time period start (epoch seconds). (e.g. 1471980135 )
        /// </summary>
        [JsonProperty(PropertyName = "epochStart")]
        public long EpochStart;

        /// <summary>
        /// Time of time period end (epoch seconds). (e.g. 1471980135 )
        /// </summary>
        [JsonProperty(PropertyName = "epochEnd")]
        public long EpochEnd;

        /// <summary>
        /// Unique ID of RalteLor service location. (e.g. 17765 )
        /// </summary>
        [JsonProperty(PropertyName = "serviceLocationId")]
        public int ServiceLocationId;

        /// <summary>
        ///	Recorded power measurement at that service location across the time period (kilowatt-hours). (e.g. 0.7313 )
        /// </summary>
        [JsonProperty(PropertyName = "serviceLocationMeasurementValue")]
        public double ServiceLocationMeasurementValue;
        #endregion
    }
}
