/*
 * Request identifying its target by an integer sent as "modletId".
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.SmartAC.Requests
{
	/// <summary>API Request.</summary>
	public class Delete
	{
		[JsonProperty("modletId")]
		public int ModletId;
	}
}
