using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Auth2.User.Responses
{
    /// <summary>
    /// Represents an AWS response to create a user.
    /// </summary>
    public class Create: APIResponse
    {
    }
}
