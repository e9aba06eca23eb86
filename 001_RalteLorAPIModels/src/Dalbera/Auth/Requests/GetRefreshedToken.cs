/*
 * Token-refresh request with two JsonRequired fields; it is declared without an access modifier,
 * so it is internal to its assembly.
 */
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.Dalbera.Auth.Requests
{
	class GetRefreshedToken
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
