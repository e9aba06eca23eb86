/*
 * One SmartAC reading for a device and customer: an epoch-seconds timestamp, then measured, set
 * and external temperatures and power, all as doubles. Its only constructor takes a
 * SimulatorSmartACRawData, so every instance is built by copying one of those records.
 */
using RalteLor.API.Models.AWS;
using static System.Math;

namespace RalteLor.API.Models.SWL.ViewModels
{
	public class SmartACData
	{
        //Required if you need to set a propertyName different than the one defined in the variable
        [Newtonsoft.Json.JsonProperty("customerId")]
        public int CustomerId;

        [Newtonsoft.Json.JsonProperty("epochSeconds")]
        public long EpochSeconds;

        [Newtonsoft.Json.JsonProperty("macAddress")]
        public string MacAddress;

        [Newtonsoft.Json.JsonProperty("measuredTemperature")]
        public double MeasuredTemperature;

        [Newtonsoft.Json.JsonProperty("setTemperature")]
        public double SetTemperature;

        [Newtonsoft.Json.JsonProperty("externalTemperature")]
        public double ExternalTemperature;

        [Newtonsoft.Json.JsonProperty("power")]
        public double Power;
        
		/// <summary>
		/// Copies all seven values one to one, with no conversion or checking.
		/// </summary>
		public SmartACData(SimulatorSmartACRawData p)
		{
			CustomerId = p.CustomerId;
			EpochSeconds = p.EpochSeconds;
			MacAddress = p.MacAddress;
			MeasuredTemperature = p.MeasuredTemperature;
			SetTemperature = p.SetTemperature;
			ExternalTemperature = p.ExternalTemperature;
			Power = p.Power;
		}
	}
}
