/*
 * Request carrying one required time zone string under "newTimeZone".
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	public class TimeZoneUpdate
	{
		[JsonRequired]
		[JsonProperty("newTimeZone")]
		public string NewTimeZone;
	}
	
}
