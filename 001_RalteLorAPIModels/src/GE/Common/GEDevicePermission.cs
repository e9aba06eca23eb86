/*
 * A single permission name, one item of GetAppPermissions.Permissions.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDevicePermission
    {
        [JsonProperty("name")]
        public string Name;
    }
}
