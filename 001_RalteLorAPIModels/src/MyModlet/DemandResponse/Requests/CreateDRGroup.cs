/*
 * Request to create a DR group for a program with its member emails. The app name list comes from
 * the JSON key KinesisAnalyticsAppNamesToUpdate, not from the field name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DemandResponse.Requests
{
    public class CreateDRGroup
    {
        [JsonProperty("groupName")]
        public string GroupName;

        [JsonProperty("programName")]
        public string ProgramName;

        [JsonProperty("emails")]
        public List<string> Emails;

        [JsonProperty("KinesisAnalyticsAppNamesToUpdate")]
        public List<string> KinesisAnalyticsAppNames;
    }
}
