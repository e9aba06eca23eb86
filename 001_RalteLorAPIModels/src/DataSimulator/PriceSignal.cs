using Newtonsoft.Json;

namespace RalteLor.API.Models.DataSimulator
{
    /// <summary>
    /// One price interval in Unix epoch seconds.
    /// </summary>
    public class PriceSignal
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
        /// hourly blended electricity price for all 3 zones ($ per kilowatt-hour). (e.g. 0.43 )
        /// </summary>
        [JsonProperty(PropertyName = "hourlyBlendedRate")]
        public double HourlyBlendedRate;
        #endregion
    }
}
