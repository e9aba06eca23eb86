/*
 * Caught-device-announce response adding a ModDevAnnceData payload; with no JsonProperty here,
 * Json.NET uses the member name Data unless settings rename it.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Messaging.ResponseModels;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Responses
{
    public class CaughtDeviceAnnounce : APIResponse
    {
        public ModDevAnnceData Data { get; set; }
    }
}
