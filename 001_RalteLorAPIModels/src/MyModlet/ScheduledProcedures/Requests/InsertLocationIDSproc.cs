using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.ScheduledProcedures.Requests
{
	/// <summary>
	///     API Request.
	/// </summary>
	///
	/// <remarks>
	///     This request does not have validation tags for its members, since it doesn't have members at all.
	/// </remarks>
	public class InsertLocationIDSproc
	{
	}
}
