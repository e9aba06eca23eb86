/*
 * Commissioning update request carrying a location id, a device view model, a rejoin flag and the
 * client-side modlet with its channels.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.MyModlet.Commissioning.ClientModels;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Commissioning.Requests
{
    public class ModletUpdate
    {
        [JsonProperty("locationId")]
        public int LocationId { get; set; }

        [JsonProperty("clientDevice")]
        public DeviceViewModel ClientDevice { get; set; }

        [JsonProperty("isRejoin")]
        public bool IsRejoin { get; set; }

        [JsonProperty("clientModlet")]
        public ClientModlet ClientModlet { get; set; }
    }
}
