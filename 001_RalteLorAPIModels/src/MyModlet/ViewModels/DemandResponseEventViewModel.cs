using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.MyModlet.ViewModels
{
    public class DemandResponseEventViewModel
    {
        /// <summary>
        /// The Id of the demand response event.
        /// </summary>
        [JsonProperty("eventId")]
        public int EventId;

        /// <summary>
        /// The start date for the demand response event.
        /// </summary>
        [JsonProperty("startDate")]
        public DateTime StartDate;

        /// <summary>
        /// The end date for the demand response event.
        /// </summary>
        [JsonProperty("endDate")]
        public DateTime EndDate;

        /// <summary>
        /// Denotes whether the field demand response event is opted in.
        /// </summary>
        [JsonProperty("isOptedIn")]
        public bool IsOptedIn;

        /// <summary>
        /// Denotes whether the field demand response event's state has been changed.
        /// </summary>
        [JsonProperty("changeRequestPending")]
        public bool ChangeRequestPending;

        /// <summary>
        /// Denotes whether a field demand response event's state change is verified.
        /// </summary>
        [JsonProperty("changeLeftUnverified")]
        public bool ChangeLeftUnverified;

        /// <summary>
        /// Denotes whether to alert the user that the demand response event could not be changed.
        /// </summary>
        [JsonProperty("alertDemandResponseEventChangeDidNotWork")]
        public bool AlertDemandResponseEventChangeDidNotWork;

        /// <summary>
        /// Denotes whether the popup has been shown.
        /// </summary>
        [JsonProperty("hasShownPopup")]
        public bool HasShownPopup;
    }
}
