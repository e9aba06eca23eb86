/*
 * Request naming a schedule by id and the boolean state it should end in.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Schedule.Requests
{
	/// <summary>API Request.</summary>
	public class ChangeState
	{
		[JsonProperty("scheduleId")]
		public int ScheduleId;

		[JsonProperty("finalState")]
		public bool finalState;
	}
}
