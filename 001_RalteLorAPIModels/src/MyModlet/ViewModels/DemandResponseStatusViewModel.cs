using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.ViewModels
{
    /// <summary>
    /// The fields and properties mix, but Newtonsoft serialises both by their JsonProperty names.
    /// </summary>
    public class DemandResponseStatusViewModel
    {
        /// <summary>
        /// The modlet Id for the demand response.
        /// </summary>
        [JsonProperty("modletId")]
        public int ModletId;

        /// <summary>
        /// The demand response id for the most current demand respons.
        /// </summary>
        [JsonProperty("demandResponseId")]
        public int DemandResponseId;
        
        /// <summary>
        /// Denotes whether the demand response is currently executing.
        /// </summary>
        [JsonProperty("isCurrentlyExecutingDR")]
        public bool IsCurrentlyExecutingDR;
        
        /// <summary>
        /// Denotes whether the demand response is an offset type.
        /// </summary>
        [JsonProperty("drIsOffsetType")]
        public bool DRIsOffsetType;
        
        /// <summary>
        /// The type of demand response offset.
        /// </summary>
        [JsonProperty("drOffsetType")]
        public string DROffsetType;
        
        /// <summary>
        /// The temperature during the demand response event.
        /// </summary>
        [JsonProperty("drTemperature")]
        public int DRTemperature;
        
        /// <summary>
        /// The temperature to set back once the user opts out (if they can).
        /// </summary>
        [JsonProperty("optOutTemperature")]
        public int OptOutTemperature;

        /// <summary>
        /// Whether or not to display the demand response card. Nullable to note no demand response events with this modlet.
        /// </summary>
        [JsonProperty("showDR")]
        public bool? ShowDR { get; set; }

        /// <summary>
        /// Denotes that the user has a scheduled demand response event.
        /// </summary>
        [JsonProperty("hasScheduledDREvent")]
        public bool HasScheduledDREvent;
        
        /// <summary>
        /// Denotes whether the user is opted in or not to the scheduled demand response event.
        /// If there is no event, null is returned.
        /// </summary>
        [JsonProperty("optedIn")]
        public bool? OptedIn { get; set; }

        /// <summary>
        /// A list of all demand response events that have been selected for opt in or opt out.
        /// </summary>
        [JsonProperty("demandResponseEvents")]
        public List<DemandResponseEventViewModel> DemandResponseEvents;
    }
}
