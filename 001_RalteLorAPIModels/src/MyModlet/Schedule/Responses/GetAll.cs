/*
 * Response extending the shared API response with a list of schedules and a list of strings under
 * "adminPlansThatWereChanged"; both stay null unless assigned.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Schedule.Responses
{
	/// <summary>API Response.</summary>
	public class GetAll : APIResponse
	{
		[JsonProperty("schedules")]
		public List<ScheduleViewModel> Schedules;

		[JsonProperty("adminPlansThatWereChanged")]
		public List<string> AdminPlansThatWereChanged;
	}
}
