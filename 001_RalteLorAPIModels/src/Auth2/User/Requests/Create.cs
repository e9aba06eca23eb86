using Newtonsoft.Json;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents the foundational request to create a user.
    /// </summary>
    public class Create: APIRequest
    {
    }
}
