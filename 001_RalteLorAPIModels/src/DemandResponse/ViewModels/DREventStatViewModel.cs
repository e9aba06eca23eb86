/*
 * Per-event tallies for a demand-response event: integer counts of setups, online devices,
 * opt-outs, declines and starts, plus a percentage and an average, each bound to a camelCase key.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.DemandResponse.ViewModels
{
    public class DREventStatViewModel
    {
        [JsonProperty("eventId")]
        public int EventId { get; set; }

        [JsonProperty("setupsAtStartOfEvent")]
        public int SetupsAtStartOfEvent { get; set; }

        /// <summary>
        /// The C# name differs from its key onlineAtDRAnnouncement; the attribute sets the wire
        /// name, so renaming the property alone changes no JSON.
        /// </summary>
        [JsonProperty("onlineAtDRAnnouncement")]
        public int OnlineAtDRAnncouncement { get; set; }

        [JsonProperty("optOutBeforeEventStart")]
        public int OptOutBeforeEventStart { get; set; }

        [JsonProperty("signalDeclined")]
        public int SignalDeclined { get; set; }

        [JsonProperty("modletsStartedEvent")]
        public int ModletsStartedEvent { get; set; }

        [JsonProperty("optOutAfterStartOfEvent")]
        public int OptOutAfterStartOfEvent { get; set; }

        /// <summary>
        /// Stored as its own double and not derived here, so nothing in this class ties it to the
        /// opt-out counts above.
        /// </summary>
        [JsonProperty("percentOptOuts")]
        public double PercentOptOuts { get; set; }

        [JsonProperty("avgWattsReduction")]
        public double AvgWattsReduction { get; set; }
        [JsonProperty("totalDevicesParticipated")]
        public int TotalDevicesParticipated { get; set; }
    }
}
