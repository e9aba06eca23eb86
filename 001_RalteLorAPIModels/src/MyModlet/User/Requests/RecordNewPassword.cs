/*
 * Request with an optional account email and a required new password. The explicit constructor is
 * empty and leaves both fields null.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>API Request.</summary>
	public class RecordNewPassword
	{
		public RecordNewPassword() { }

		[JsonProperty("accountEmail")]
		public string AccountEmail;

		[JsonRequired]
		[JsonProperty("newPassword")]
		public string NewPassword;
	}
}
