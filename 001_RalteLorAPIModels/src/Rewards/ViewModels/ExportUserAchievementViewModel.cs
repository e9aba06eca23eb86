/*
 * One exported user-achievement row in which every value, the ids and the UTC date included, is a
 * string, so ids and dates must be turned into text before they are set and parsed back after
 * reading.
 */
namespace RalteLor.API.Models.Rewards.ViewModels
{
    public class ExportUserAchievementViewModel
    {
		[Newtonsoft.Json.JsonProperty("achievementId")]
		public string AchievementId { get; set; }

		[Newtonsoft.Json.JsonProperty("email")]
		public string Email { get; set; }

		[Newtonsoft.Json.JsonProperty("achievementTypeId")]
		public string AchievementTypeId { get; set; }

		[Newtonsoft.Json.JsonProperty("utcDate")]
		public string UTCDate { get; set; }

		[Newtonsoft.Json.JsonProperty("achievementName")]
		public string AchievementName { get; set; }

		[Newtonsoft.Json.JsonProperty("achievementTitle")]
		public string AchievementTitle { get; set; }
    }
}
