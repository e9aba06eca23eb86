/*
 * One point-earning activity for a user identified by email, with its date, type, free-text
 * description and whole-number points, held in public fields under camelCase JSON keys.
 */
using System;

namespace RalteLor.API.Models.Rewards.ViewModels
{
	public class ActivityViewModel
	{
		[Newtonsoft.Json.JsonProperty("id")]
		public int Id;

		[Newtonsoft.Json.JsonProperty("email")]
		public string Email;

		[Newtonsoft.Json.JsonProperty("date")]
		public DateTime Date;

		[Newtonsoft.Json.JsonProperty("activityType")]
		public string ActivityType;

		[Newtonsoft.Json.JsonProperty("activityDescription")]
		public string ActivityDescription;

		[Newtonsoft.Json.JsonProperty("points")]
		public int Points;
    }
}
