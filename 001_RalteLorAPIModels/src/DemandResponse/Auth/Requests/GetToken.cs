/*
 * APIRequest plus a service name sent as "serviceName"; it has no Required flag, so it may be
 * absent.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.Auth.Requests
{
    #region GetToken
    public class GetToken : APIRequest
    {
        [JsonProperty(PropertyName = "serviceName")]
        public string ServiceName { get; set; }
    }
    #endregion
}
