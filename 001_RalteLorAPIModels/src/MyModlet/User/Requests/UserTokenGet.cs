/*
 * Request carrying one required email address; deserialization throws when the property is
 * missing.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>API Request.</summary>
	public class UserTokenGet
	{
		[JsonRequired]
		[JsonProperty("emailAddress")]
		public string EmailAddress;
	}
}
