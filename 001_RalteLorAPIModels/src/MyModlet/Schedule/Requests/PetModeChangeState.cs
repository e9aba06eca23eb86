/*
 * Request naming a schedule by id, a boolean final state, and two float temperatures, one labelled
 * for the pet and one for the user.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.Schedule.Requests
{
	/// <summary>API Request.</summary>
	public class PetModeChangeState
	{
		[JsonProperty("scheduleId")]
		public int ScheduleId;

		[JsonProperty("finalState")]
		public bool FinalState;

		[JsonProperty("petSetTemperature")]
		public float PetSetTemperature;

		[JsonProperty("userSetTemperature")]
		public float UserSetTemperature;
	}
}
