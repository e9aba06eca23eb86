/*
 * Request for one user's online days, identified by email; the nullable start date may be left out
 * entirely.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.Partners.ProgramData.Requests
{
    public class GetUserOnlineDays
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("startDate")]
        public DateTime? StartDate { get; set; }
    }
}
