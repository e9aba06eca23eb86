/*
 * An entry of the erds list in GetAppPermissions: an ERD name with four access flags. Each flag
 * defaults to false when its JSON key is missing.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDeviceERDType
    {
        [JsonProperty("name")]
        public string ERDName;
        [JsonProperty("read")]
        public bool canRead;
        [JsonProperty("write")]
        public bool canWrite;
        [JsonProperty("subscribe")]
        public bool canSubscribe;
        [JsonProperty("schedule")]
        public bool canSchedule;
    }
}
