/*
 * Dalbera user: the base user fields plus one device MAC address.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ObjectModels.Dalbera
{
    public class DRUser : BaseDRUser
    {
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
    }
}
