/*
 * Profile-update response with nothing beyond the shared APIResponse fields.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Rewards.API.User.Responses
{
    public class UpdateProfileData : APIResponse
    {
        public UpdateProfileData() : base() { }
    }
}
