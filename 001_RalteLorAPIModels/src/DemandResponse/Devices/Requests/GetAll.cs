using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.Common.Requests;

namespace RalteLor.API.Models.DemandResponse.Devices.Requests
{
    #region GetAll
    /// <summary>
    /// Device list query; base-class load types and program narrow the result.
    /// </summary>
    public class GetAll : APIRequest
    {
        /// <summary>
        /// A boolean that tells the device type
        /// </summary>
        [JsonProperty(PropertyName = "isMiniSplit")]
        public bool IsMiniSplit { get; set; }

        /// <summary>
        /// The service name
        /// </summary>
        [JsonProperty(PropertyName = "serviceName")]
        public string ServiceName { get; set; }
    }
    #endregion
}
