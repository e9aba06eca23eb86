using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Authorization.Responses
{
    /// <summary>
    /// Response for the removal of cached data.
    /// </summary>
    public class RemoveCachedData : APIResponse
    {
    }
}
