using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Authorization.Responses
{
    /// <summary>
    /// Response for a successful request to invalidate an auth token.
    /// </summary>
    public class InvalidateToken : APIResponse
    {
    }
}
