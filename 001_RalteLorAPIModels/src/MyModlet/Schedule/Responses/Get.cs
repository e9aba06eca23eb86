/*
 * Response extending the shared API response with one schedule view model under "schedule".
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Schedule.Responses
{
	/// <summary>API Response.</summary>
	public class Get : APIResponse
	{
		[JsonProperty("schedule")]
		public ScheduleViewModel Schedule;
	}
}
