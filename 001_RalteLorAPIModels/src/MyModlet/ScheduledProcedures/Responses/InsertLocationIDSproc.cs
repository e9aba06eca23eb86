using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.ScheduledProcedures.Responses
{
	/// <summary>API Response.</summary>
	public class InsertLocationIDSproc : APIResponse
	{
	}
}
