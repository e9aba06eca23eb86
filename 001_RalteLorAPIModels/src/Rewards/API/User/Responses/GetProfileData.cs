/*
 * Profile data added to the shared APIResponse fields: a string-to-string options map, an
 * enrollment date, and the profile picture as a string of bytes or as a URL.
 */
using System;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Rewards.API.User.Responses
{
    public class GetProfileData : APIResponse
    {
		[Newtonsoft.Json.JsonProperty("options")]
		public Dictionary<string, string> Options { get; set; }

		/// <summary>
		/// Nullable, so a missing or null key leaves it null.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("enrollmentYear")]
		public DateTime? EnrollmentYear { get; set; }

		[Newtonsoft.Json.JsonProperty("profilePictureBytes")]
		public string ProfilePictureBytes { get; set; }

		[Newtonsoft.Json.JsonProperty("profilePictureUrl")]
		public string ProfilePictureUrl { get; set; }
    }
}
