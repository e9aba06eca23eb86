/*
 * Response extending the shared API response with a list of schedule view models under
 * "defaultSchedules"; the list stays null unless assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Schedule.Responses
{
	/// <summary>API Response.</summary>
	public class DefaultsGet : APIResponse
	{
		[JsonProperty("defaultSchedules")]
		public List<ScheduleViewModel> DefaultSchedules;
	}
}
