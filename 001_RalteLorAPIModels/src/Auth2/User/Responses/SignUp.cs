using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Auth2.User.Responses
{
    /// <summary>
    /// Represents the response from a system user signing up for an account.
    /// </summary>
    public class SignUp : APIResponse
    {
    }
}
