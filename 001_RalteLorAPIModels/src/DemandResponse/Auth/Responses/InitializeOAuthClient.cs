/*
 * Reply for initializing an OAuth client; it adds nothing to APIResponse.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DemandResponse.Auth.Responses
{
    #region InitializeOAuthClient
    public class InitializeOAuthClient : APIResponse { }
    #endregion
}
