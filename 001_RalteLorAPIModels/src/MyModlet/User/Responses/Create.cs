using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	/// <summary>API Response.</summary>
	public class Create : APIResponse
	{
		/// <summary>Gets or sets the CustomerUserID for the Service Receiver the user has been added to.</summary>
		///
		/// <value>The CustomerUserID for the new account.</value>
		[JsonRequired]
		[JsonProperty("userId")]
		public int UserId;
	}
}
