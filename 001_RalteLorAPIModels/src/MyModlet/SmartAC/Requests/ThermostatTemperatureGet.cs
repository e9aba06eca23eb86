/*
 * Request carrying only an integer device id under "deviceId".
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.SmartAC.Requests
{
	public class ThermostatTemperatureGet
	{
		[JsonProperty("deviceId")]
		public int DeviceId;
	}
}
