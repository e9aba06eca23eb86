/*
 * Modlet-saved response; Data is a public field rather than a property, and Json.NET serializes it
 * under data.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.Messaging.ResponseModels;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Responses
{
    public class ModletSaved : APIResponse
    {
        [JsonProperty("data")]
        public SaveModletConfirmData Data;
    }
}
