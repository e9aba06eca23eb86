/*
 * Remote-attached response; with no ResponseModels import, Data's type resolves to
 * ThermSearchResultData in the enclosing Commissioning namespace.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.MyModlet.Messaging.Commissioning.Responses
{
    public class RemoteAttached : APIResponse
    {
        [JsonProperty("data")]
        public ThermSearchResultData Data;
    }
}
