/*
 * One row of an achievement upload, with readable spaced keys for the input and camelCase keys for
 * the outcome. The input names a user by email, gives the activity date and may give an activity
 * type, points, up to three badge types and a force flag. The outcome reports separately whether
 * the achievement and the activity were inserted, each with its own failure reason.
 */
using System;
using RalteLor.API.Models.MyModlet;

namespace RalteLor.API.Models.Rewards.ViewModels
{
	public class UploadUserAchievementViewModel
    {
		[Newtonsoft.Json.JsonProperty("MyModlet email")]
        public string Email { get; set; }

		[Newtonsoft.Json.JsonProperty("Date of activity")]
        public DateTime ActivityDate { get; set; }

		/// <summary>
		/// These nullable values stay null when the key is missing or null instead of turning into
		/// 0.
		/// </summary>
		[Newtonsoft.Json.JsonProperty("Activity Type Id")]
        public int? ActivityTypeId { get; set; }

		[Newtonsoft.Json.JsonProperty("Points to be awarded")]
        public int? PointsAwarded { get; set; }

		[Newtonsoft.Json.JsonProperty("Badge 1 Type")]
        public int? Badge1 { get; set; }

		[Newtonsoft.Json.JsonProperty("Badge 2 Type")]
        public int? Badge2 { get; set; }

		[Newtonsoft.Json.JsonProperty("Badge 3 Type")]
        public int? Badge3 { get; set; }

		[Newtonsoft.Json.JsonProperty("Force DB insertion despite warnings")]
        public bool? ForceDbInsertionDespiteWarnings { get; set; }

		[Newtonsoft.Json.JsonProperty("userAchievementSuccess")]
        public bool? UserAchievementSuccessfullyInserted { get; set; }

		[Newtonsoft.Json.JsonProperty("UserAchievementReasonForFailure")]
        public string UserAchievementReasonForFailure { get; set; }

		[Newtonsoft.Json.JsonProperty("activityUploadSuccess")]
        public bool? ActivitySuccessfullyInserted { get; set; }

        [Newtonsoft.Json.JsonProperty("activityUploadReasonForFailure")]
		public string ActivityReasonForFailure { get; set; }
    }
}
