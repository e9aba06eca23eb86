/*
 * Response returning a list of UploadUserAchievementViewModel rows, alongside the inherited
 * APIResponse members.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Rewards.ViewModels;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Rewards.API.UserAchievement.Responses
{
    public class UploadUserAchievements : APIResponse
    {
        public List<UploadUserAchievementViewModel> UserAchievements { get; set; }
    }
}
