/*
 * Reply holding two maps of DeviceReading lists, one daily and one at fifteen minutes, both keyed
 * by int. JSON object keys are strings, so Newtonsoft converts each key, such as "3", to the int
 * 3.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;
using System.Collections.Generic;

namespace RalteLor.API.Models.BridaTro.EnergyUsage.Responses
{
	public class GetPowerReadings : APIResponse
	{
		#region Member Variables
		[Newtonsoft.Json.JsonProperty("dailyReadings")]
		public Dictionary<int, List<DeviceReading>> DailyReadings;

		[Newtonsoft.Json.JsonProperty("fifteenMinuteReadings")]
		public Dictionary<int, List<DeviceReading>> FifteenMinuteReadings;
		#endregion Member Variables
	}
}
