/*
 * Update response that has only the members inherited from APIResponse.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Rewards.API.Achievement.Responses
{
    public class Update : APIResponse
    {
    }
}
