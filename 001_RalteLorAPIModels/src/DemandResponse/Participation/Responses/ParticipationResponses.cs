/*
 * Response bodies for the participation queries, each deriving from APIResponse except the
 * ZipCodeParticipation row type. They return participation view models for an event, event
 * statistics split by vendor, load rows per zip code, a list of unsuccessful results, and baseline
 * figures for one event. The baseline figures cover opt-outs, devices and wattage.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.DemandResponse.ViewModels;

namespace RalteLor.API.Models.DemandResponse.Participation.Responses
{
    /// <summary>
    /// Response that supplies all the information per event id
    /// </summary>
    public class GetByEventId : APIResponse
    {
        [JsonProperty("participations")]
        public List<DRParticipationViewModel> Participations { get; set; }
    }

    /// <summary>
    /// Response showing all Demand Response Events per a program name
    /// </summary>
    public class GetAllEvents : APIResponse
    {
        /// <summary>
        /// Demand Response Event associated with MyModlet
        /// </summary>
        [JsonProperty("myModletEventStats")]
        public List<DREventStatViewModel> MyModletEventStats { get; set; }
        /// <summary>
        /// Demand Response Event associated with GE
        /// </summary>
        [JsonProperty("geEventStats")]
        public List<DREventStatViewModel> GEEventStats { get; set; }
        /// <summary>
        /// Demand Response Event associated with LGE
        /// </summary>
        [JsonProperty("lgeEventStats")]
        public List<DREventStatViewModel> LGEEventStats { get; set; }
        /// <summary>
        /// Demand Response Event associated with Sytavio
        /// </summary>
        [JsonProperty("sytavioEventStats")]
        public List<DREventStatViewModel> SytavioEventStats { get; set; }
    }

    /// <summary>
    /// The rows serialize under the key plotData, not under the property name.
    /// </summary>
    public class GetLoadByZipCodeForDREvent : APIResponse
    {
        [JsonProperty("plotData")]
        public List<ZipCodeParticipation> ZipCodeParticipations { get; set; }
    }

    /// <summary>
    /// One row per zip code: a load as a double and a nullable percentage that stays null when not
    /// sent, so it differs from 0.
    /// </summary>
    public class ZipCodeParticipation
    {
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
        [JsonProperty("load")]
        public double Load { get; set; }
        [JsonProperty("percentParticipated")]
        public int? PercentParticipated { get; set; }
    }
    /// <summary>
    /// Carries a list of DRParticipationResultsViewModel entries.
    /// </summary>
    public class ParticipationResults : APIResponse
    {
        [JsonProperty("unsuccessfullParticipationResults ")]
        public List<DRParticipationResultsViewModel> UnsuccessfullParticipationResults { get; set; }
    }

    /// <summary>
    /// Baseline curve points plus per-event figures, with counts as ints and rates and wattages as
    /// doubles. Every scalar reads 0 when absent, so a missing figure and a real zero look the
    /// same.
    /// </summary>
    public class GetBaselineAndAnalytics : APIResponse
    {
        /// <summary>
        /// The key is baselineCurve; the property name DRBaseLineCurve never appears in the JSON.
        /// </summary>
        [JsonProperty("baselineCurve")]
        public List<DRBaselineCurveViewModel> DRBaseLineCurve { get; set; }

        [JsonProperty("setupAtStartOfEvent")]
        public int SetupsAtStartOfEvent { get; set; }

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

        [JsonProperty("percentOptOuts")]
        public double PercentOptOuts { get; set; }

        [JsonProperty("relativeWattsReduction")]
        public double RelativeWattsReduction { get; set; }

        [JsonProperty("totalDevicesParticipated")]
        public int TotalDevicesParticipated { get; set; }

        [JsonProperty("avgWattsReduction")]
        public double AvgWattsReduction { get; set; }

        [JsonProperty("totalWattsReduction")]
        public double TotalWattsReduction { get; set; }

    }




}
