using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Schedule.Responses
{
	/// <summary>API Response.</summary>
	public class ChangeState : APIResponse
	{
	}
}
