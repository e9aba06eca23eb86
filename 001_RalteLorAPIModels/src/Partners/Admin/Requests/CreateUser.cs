/*
 * Partner admin requests for creating a user and editing an account. Both wrap a
 * UserProfileViewModel under the same "user" JSON key, so they share one shape.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Partners.ViewModels;

namespace RalteLor.API.Models.Partners.Admin.Requests
{
    public class CreateUser
    {
        [JsonProperty("user")]
        public UserProfileViewModel User { get; set; }
    }
    public class EditAccount
    {
        [JsonProperty("user")]
        public UserProfileViewModel User { get; set; }
    }
}
