/*
 * A command name plus the run flag, which is read into canRun and is false when run is absent.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.GE.Common
{
    public class GEDeviceCommandType
    {
        [JsonProperty("name")]
        public string CommandName;
        [JsonProperty("run")]
        public bool canRun;
    }
}
