/*
 * Response returning exported achievement rows as a list, alongside the inherited APIResponse
 * members.
 */
using System.Collections.Generic;
using RalteLor.API.Models.Rewards.ViewModels;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Rewards.API.UserAchievement.Responses
{
    public class ExportUserAchievements : APIResponse
    {
        public List<ExportUserAchievementViewModel> UserAchievements { get; set; }
    }
}
