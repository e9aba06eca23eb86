/*
 * Export request holding a list of achievement ids, nullable start and end dates, and
 * IsExternalCustomer. IsExternalCustomer stays false when the JSON omits its key.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Rewards.ViewModels;

namespace RalteLor.API.Models.Rewards.API.UserAchievement.Requests
{
    public class ExportUserAchievements
    {
        [JsonProperty("achievements")]
        public List<int> Achievements { get; set; }
        [JsonProperty("startDate")]
        public DateTime? StartDate { get; set; }
        [JsonProperty("endDate")]
        public DateTime? EndDate { get; set; }
        [JsonProperty("isExternalCustomer")]
        public bool IsExternalCustomer { get; set; }

    }
}
