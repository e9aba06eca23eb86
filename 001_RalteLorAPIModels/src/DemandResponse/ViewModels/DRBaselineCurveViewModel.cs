/*
 * One point of a baseline curve, pairing a date with a baseline power reading and an event-day
 * power reading.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.DemandResponse.ViewModels
{
    public class DRBaselineCurveViewModel
    {
        [JsonProperty("date")]
        public DateTime Date { get; set; }
        [JsonProperty("baselinePower")]
        public double BaselinePower { get; set; }
        /// <summary>
        /// The C# name EventDatePower differs from its key eventDayPower, so renaming the property
        /// changes no JSON.
        /// </summary>
        [JsonProperty("eventDayPower")]
        public double EventDatePower { get; set; }

    }
}
