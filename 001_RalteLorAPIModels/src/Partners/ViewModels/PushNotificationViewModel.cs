/*
 * Push notification content used when creating, reading and updating: target group, title,
 * description, platform flags and a date range.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class PushNotificationViewModel
    {
        [JsonProperty("groupId")]
        public int GroupId { get; set; }
        
        [JsonProperty("title")]
        public string Title { get; set; }
        
        [JsonProperty("description")]
        public string Description { get; set; }
        
        [JsonProperty("sendToAndroid")]
        public bool SendToAndroid { get; set; }
        
        [JsonProperty("sendToIOS")]
        public bool SendToIOS { get; set; }
        
        /// <summary>
        /// Non-nullable dates, so omitted values read as DateTime.MinValue; this type enforces no
        /// ordering between StartDate and EndDate.
        /// </summary>
        [JsonProperty("startDate")]
        public DateTime StartDate { get; set; }

        [JsonProperty("endDate")]
        public DateTime EndDate { get; set; }
    }
}
