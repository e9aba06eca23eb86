/*
 * Response with only the shared APIResponse fields, built through its base constructor.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Rewards.API.User.Responses
{
    public class UpdateMessage : APIResponse
    {
        public UpdateMessage() : base() { }
    }
}
