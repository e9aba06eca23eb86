/*
 * Request carrying one boolean consent flag under "userGaveConsent".
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	public class UpdateSMSPreferences
	{
		[JsonProperty("userGaveConsent")]
		public Boolean UserGaveConsent { get; set; }
	}
}
