using Newtonsoft.Json;
using System.Runtime.CompilerServices;

namespace RalteLor.API.Models.DataSimulator
{
    /// <summary>
    /// Mock sensor data
    /// </summary>
    public class SmartACData
    {

        #region Public Members

        /// <summary>
        /// RalteLor ID for the device in the MongoDB. (e.g. 5169257 )
        /// </summary>
        [JsonProperty(PropertyName = "customerId")]
        public int CustomerId { get; set; }

        /// <summary>
        /// Time this data is generated (epoch seconds). (e.g. 1539892779 )
        /// </summary>
        [JsonProperty(PropertyName = "epochSeconds")]
        public long EpochSeconds { get; set; }

        /// <summary>
        /// Temperature reported by a RalteLor thermometer in Fahrenheit. (e.g. 96.5 )
        /// </summary>
        [JsonProperty(PropertyName = "externalTemperature")]
        public double ExternalTemperature { get; set; }

        /// <summary>
        /// Mac address of the RalteLor SmartAC thermostat. (e.g. aa:bb:cc:dd:ee )
        /// </summary>
        [JsonProperty(PropertyName = "macAddress")]
        public string MacAddress { get; set; }

        /// <summary>
        /// Temperature reported by the RalteLor SmartAC thermostat in Fahrenheit. (e.g. 70.1 )
        /// </summary>
        [JsonProperty(PropertyName = "measuredTemperature")]
        public double MeasuredTemperature { get; set; }

        /// <summary>
        /// Total cumulative power usage at a particular time in Watts (e.g. 36787.87 )
        /// </summary>
        [JsonProperty(PropertyName = "power")]
        public double Power { get; set; }

        /// <summary>
        /// Temperature that was set for a RalteLor Modlet in Fahrenheit, in the ideal of case the same as measuredTemperature. (e.g. 67.4661 )
        /// </summary>
        [JsonProperty(PropertyName = "setTemperature")]
        public double SetTemperature { get; set; }

        #endregion
    }
}
