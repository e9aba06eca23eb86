/*
 * One device reading: date, MAC address and compressor status. Temperature and SetTemperature are
 * nullable doubles, so an absent value reads as null instead of 0. AddDeviceData requests reuse
 * this shape unchanged.
 */
using System;

namespace RalteLor.API.Models.Dalbera.Data
{
	public class DeviceData
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("date")]
		public DateTime Date { get; set; }

		[Newtonsoft.Json.JsonProperty("macAddress")]
		public string MacAddress { get; set; }

		[Newtonsoft.Json.JsonProperty("temperature")]
		public double? Temperature { get; set; }

		[Newtonsoft.Json.JsonProperty("setTemperature")]
		public double? SetTemperature { get; set; }

		[Newtonsoft.Json.JsonProperty("compressorStatus")]
		public string CompressorStatus { get; set; }

		#endregion Properties
	}
}
