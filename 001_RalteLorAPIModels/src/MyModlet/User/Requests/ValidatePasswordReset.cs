using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.User.Requests
{
	/// <summary>API Request.</summary>
	public class ValidatePasswordReset
	{
		/// <summary>Gets or sets the email address.</summary>
		///
		/// <value>The email address.</value>
		[JsonRequired]
		[JsonProperty("emailAddress")]
		public string EmailAddress { get; set; }

		/// <summary>
		/// Both the email address and the hash must be present for validation.
		/// </summary>
		[JsonRequired]
		[JsonProperty("hash")]
		public string Hash { get; set; }
	}
}
