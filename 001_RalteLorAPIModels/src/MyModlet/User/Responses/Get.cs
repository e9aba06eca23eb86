using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	/// <summary>API Response.</summary>
	public class Get : APIResponse
	{
		/// <summary>Gets or sets the User.</summary>
		///
		/// <value>The user.</value>
		[Required]
		[JsonProperty("user")]
		public UserViewModel User { get; set; }

		/// <summary>Initializes a new instance of the <see cref="Get"/> class.</summary>
		public Get()
		{
			// User is created up front so that callers can fill in fields without a null check,
			// and so that [Required] is met by default.
			User = new UserViewModel();
		}
	}
}
