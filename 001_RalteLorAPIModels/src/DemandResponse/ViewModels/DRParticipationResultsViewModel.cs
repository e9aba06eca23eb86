/*
 * Row linking an account email, a MAC address and a segment name to an integer participation id.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ViewModels
{
    public class DRParticipationResultsViewModel
    {
        /// <summary>
        /// Email is read from the key myModletEmail, not from email.
        /// </summary>
        [JsonProperty("myModletEmail")]
        public string Email { get; set; }
        [JsonProperty("macAddress")]
        public string MacAddress { get; set; }
        [JsonProperty("segmentName")]
        public string SegmentName { get; set; }
        [JsonProperty("demandResponseEventsModletId")]
        public int DemandResponseEventsModletId { get; set; }

    }
}
