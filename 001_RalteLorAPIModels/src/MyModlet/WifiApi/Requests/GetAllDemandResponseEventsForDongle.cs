/*
 * Asks for all events of one dongle. The dongle MAC is read from the dongleMacAddress JSON key.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class GetAllDemandResponseEventsForDongle : WifiApiRequest
    {
        [JsonProperty("dongleMacAddress")]
        public string DongleMacAddress;
    }
}
