/*
 * Response listing achievements as AchievementViewModel items, alongside the inherited APIResponse
 * members.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.Rewards.ViewModels;
using System.Collections.Generic;

namespace RalteLor.API.Models.Rewards.API.Achievement.Responses
{
    public class GetAll : APIResponse
    {
        public List<AchievementViewModel> AchievementTypes { get; set; }
    }
}
