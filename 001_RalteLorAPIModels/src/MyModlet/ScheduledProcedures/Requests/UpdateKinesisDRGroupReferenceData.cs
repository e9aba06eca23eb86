using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.ScheduledProcedures.Requests
{
	/// <summary>API Request.</summary>
	///
	/// <remarks>This request obviously lacks validation tags for several of its members since it has no members at all.</remarks>
	public class UpdateKinesisDRGroupReferenceData
	{
	}
}
