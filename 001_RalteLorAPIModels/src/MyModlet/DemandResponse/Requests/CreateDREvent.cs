/*
 * Request body wrapping one event definition under the JSON key eventSpecifications.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.DemandResponse.ObjectModels.MyModlet;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    public class CreateDREvent
    {
        [JsonProperty("eventSpecifications")]
        public DREvent EventSpecifications;
    }
}
