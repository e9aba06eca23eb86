using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Common;
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.Sytavio
{
    /// <summary>
    /// Sytavio user, who also carries a name, a zip code and a device list.
    /// </summary>
    public class DRUser : BaseDRUser
    {
        public DRUser()
        {
            // Devices starts as an empty list, so code can add to it without a null check.
            Devices = new List<string>();
        }
        [JsonProperty("firstName")]
        public string FirstName { get; set; }
        [JsonProperty("lastName")]
        public string LastName { get; set; }
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
        [JsonProperty("devices")]
        public List<string> Devices { get; set; }
    }
}
