/*
 * Plain record that Newtonsoft.Json fills from one rewards activity JSON object, mapping
 * camel-case keys onto public fields, including a date and a point count.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class Activity
    {
        [JsonProperty("id")]
        public int Id;

        [JsonProperty("email")]
        public string Email;

        [JsonProperty("date")]
        public DateTime Date;

        [JsonProperty("activityType")]
        public string ActivityType;

        [JsonProperty("activityDescription")]
        public string ActivityDescription;

        [JsonProperty("points")]
        public int Points;
    }
}
