/*
 * A result name with read and subscribe flags, listed in GetAppPermissions.ResultTypes. Absent
 * flags read as false.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDeviceResultType
    {
        [JsonProperty("name")]
        public string ResultName;
        [JsonProperty("read")]
        public bool canRead;
        [JsonProperty("subscribe")]
        public bool canSubscribe;
    }
}
