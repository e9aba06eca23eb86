/*
 * Thermostat state: TargetTemperature is nullable, while CurrentTemperature and IsOnline read as 0
 * and false when absent.
 */
namespace RalteLor.API.Models.BridaTro.Device
{
	public class Thermostat
	{
		#region Member Variables
		[Newtonsoft.Json.JsonProperty("targetTemperature")]
		public short? TargetTemperature { get; set; }

		[Newtonsoft.Json.JsonProperty("currentTemperature")]
		public short CurrentTemperature { get; set; }

		[Newtonsoft.Json.JsonProperty("isOnline")]
		public bool IsOnline { get; set; }
		#endregion Member Variables
	}
}
