/*
 * Command request naming a user and an appliance, a command name and its parameter list. dryRun is
 * a bool that is sent as false unless it is set.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.GE.Common;

namespace RalteLor.API.Models.GE.Devices.Requests
{
    public class SetDeviceCommand
    {
        [JsonProperty("kind")]
        public string Kind;
        [JsonProperty("userId")]
        public string UserId;
        [JsonProperty("applianceId")]
        public string ApplianceId;
        [JsonProperty("dryRun")]
        public bool PerformDryRun;
        [JsonProperty("command")]
        public string CommandName;
        /// <summary>
        /// Written as JSON null if left unassigned.
        /// </summary>
        [JsonProperty("data")]
        public List<GEDeviceCommandParameter> CommandParameters;  
    }
}
