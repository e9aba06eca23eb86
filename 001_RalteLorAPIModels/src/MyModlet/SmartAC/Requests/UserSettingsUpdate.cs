/*
 * Request naming a device by id with a whole-number target temperature and a thermostated flag.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.SmartAC.Requests
{
	public class UserSettingsUpdate
	{
		[JsonProperty("deviceId")]
		public int DeviceId;

		[JsonProperty("targetTemperature")]
		public int TargetTemperature;

		[JsonProperty("isThermostated")]
		public bool IsThermostated;

	}
}
