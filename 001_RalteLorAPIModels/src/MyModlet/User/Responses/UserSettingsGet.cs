using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	/// <summary>API Response.</summary>
	public class UserSettingsGet : APIResponse
	{
		/// <summary>Gets or sets the User Settings.</summary>
		///
		/// <value>User Settings.</value>
		[Required]
		[JsonProperty("userSettings")]
		public UserSettingsViewModel UserSettings { get; set; }

		/// <summary>Initializes a new instance of the <see cref="UserSettingsGet"/> class.</summary>
		public UserSettingsGet()
		{
			// Created in the constructor so that the [Required] member is never null on a new
			// instance.
			UserSettings = new UserSettingsViewModel();
		}
	}
}
