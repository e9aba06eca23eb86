/*
 * Upload request holding achievement rows and a WriteToDb flag, which stays false when the JSON
 * omits writeToDb.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Rewards.ViewModels;

namespace RalteLor.API.Models.Rewards.API.UserAchievement.Requests
{
    public class UploadUserAchievements
    {
        [JsonProperty("userAchievements")]
        public List<UploadUserAchievementViewModel> UserAchievements { get; set; }
        [JsonProperty("writeToDb")]
        public bool WriteToDb { get; set; }
    }
}
