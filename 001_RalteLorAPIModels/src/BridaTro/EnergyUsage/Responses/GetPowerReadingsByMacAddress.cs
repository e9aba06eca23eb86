/*
 * Same two reading maps as GetPowerReadings, but keyed by string, so JSON object keys pass through
 * unchanged; either map is null when its key is absent.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.EnergyUsage.Responses;
using System.Collections.Generic;

namespace RalteLor.API.Models.BridaTro.EnergyUsage.Responses
{
	public class GetPowerReadingsByMacAddress : APIResponse
	{
		#region Member Variables

		[Newtonsoft.Json.JsonProperty("dailyReadings")]
		public Dictionary<string, List<DeviceReading>> DailyReadings;

		[Newtonsoft.Json.JsonProperty("fifteenMinuteReadings")]
		public Dictionary<string, List<DeviceReading>> FifteenMinuteReadings;
		#endregion Member Variables
	}
}
