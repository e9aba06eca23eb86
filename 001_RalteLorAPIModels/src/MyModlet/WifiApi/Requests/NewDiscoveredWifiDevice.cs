/*
 * Reports a newly found device. It uses the public request base, which carries no email, user id
 * or key.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using RalteLor.API.Models.MyModlet.WifiApi.Responses;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class NewDiscoveredWifiDevice : WifiPublicApiRequest
    {
        public DiscoveredWifiDeviceModel Device { get; set; }
    }
}
