/*
 * Create request for an achievement; it has the members of AchievementViewModel and adds none.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Rewards.ViewModels;

namespace RalteLor.API.Models.Rewards.API.Achievement.Requests
{
    public class Create : AchievementViewModel
    {
    }
}
