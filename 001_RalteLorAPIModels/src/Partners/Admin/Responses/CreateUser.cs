/*
 * Partner admin responses: CreateUser returns the new user's integer id, and EditAccount returns
 * only APIResponse members.
 */
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.Admin.Responses
{
    public class CreateUser : APIResponse
    {
        /// <summary>
        /// With no JsonProperty, the key is serialized as "userId" under the default naming.
        /// </summary>
        public int userId { get; set; }
    }
    public class EditAccount : APIResponse { }
}
