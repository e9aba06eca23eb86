/*
 * Request naming a device, a signed integer temperature delta, and a flag for whether it is
 * thermostated.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.SmartAC.Requests
{
	public class TargetTemperatureAdjust
	{
		[JsonProperty("deviceId")]
		public int DeviceId;

		[JsonProperty("deltaTemperature")]
		public int DeltaTemperature;

		[JsonProperty("isThermostated")]
		public bool IsThermostated;
	}
}
