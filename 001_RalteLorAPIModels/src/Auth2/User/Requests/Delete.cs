using Newtonsoft.Json;

namespace RalteLor.API.Models.Auth2.User.Requests
{
    /// <summary>
    /// Represents a request to delete a user.
    /// </summary>
    public class Delete: APIRequest
    {
    }
}
