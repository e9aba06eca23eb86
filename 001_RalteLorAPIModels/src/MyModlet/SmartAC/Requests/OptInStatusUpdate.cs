/*
 * Request carrying only an integer appliance id under "applianceId".
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.SmartAC.Requests
{
	public class OptInStatusUpdate
	{
		[JsonProperty("applianceId")]
		public int ApplianceId;
	}
}
