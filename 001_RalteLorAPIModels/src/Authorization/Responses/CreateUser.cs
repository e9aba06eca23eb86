using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Authorization.Responses
{
    /// <summary>
    /// Response for a request to create a user.
    /// </summary>
    public class CreateUser : APIResponse
    {
        /// <summary>
        /// The identifier for the user.
        /// </summary>
        public int userId { get; set; }
    }
}
