/*
 * Request identifying a schedule only by its integer id, serialized as "scheduleId".
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Schedule.Requests
{
	/// <summary>API Request.</summary>
	public class Delete
	{
		[JsonProperty("scheduleId")]
		public int ScheduleId;
	}
}
