/*
 * Request wrapping one schedule view model, sent under the JSON name "schedule".
 */
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Schedule.Requests
{
	/// <summary>API Request.</summary>
	public class Create
	{
		[JsonProperty("schedule")]
		public ScheduleViewModel WeeklySchedule;
	}
}
