/*
 * Ties one MAC address to a zip code, an email and a program. The Program property reads and
 * writes the JSON key programName.
 */
using RalteLor.API.Models.Rewards.ViewModels;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class MacZipProgram
    {
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
        [JsonProperty("email")]
        public string Email { get; set; }
        [JsonProperty("programName")]
        public string Program { get; set; }
    }
}
