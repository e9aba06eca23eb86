/*
 * Token request naming an email address and a program; both fields are JsonRequired, so a body
 * lacking either key fails to deserialize.
 */
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Dalbera.Auth.Requests
{
	public class GetToken
	{
		#region Properties

		[Newtonsoft.Json.JsonProperty("emailAddress")]
		[Newtonsoft.Json.JsonRequired]
		public string EmailAddress;

		[Newtonsoft.Json.JsonProperty("programName")]
		[Newtonsoft.Json.JsonRequired]
		public string ProgramName;
		#endregion
	}
}
