/*
 * Request shape for updating a modlet's name, sharing flag and location together with its
 * channels, each in the channel update shape. None of its keys are required.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    using Newtonsoft.Json;
    using System.Collections.Generic;

    public class ModletUpdateViewModel
    {
        [JsonProperty("isShared")]
        public bool IsShared;

        [JsonProperty("modletId")]
        public int ModletId;

        [JsonProperty("modletName")]
        public string ModletName;

        [JsonProperty("locationName")]
        public string LocationName;

        [JsonProperty("locationId")]
        public int LocationId;

        [JsonProperty("modletChannels")]
        public List<ModletChannelUpdateViewModel> ModletChannels;
    }
}
