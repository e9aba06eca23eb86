/*
 * UTC start and end dates; without JsonProperty, the JSON keys are the property names as written.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Requests {
    public class SavingsSummaryTable {
        public DateTime startDateUTC { get; set; }

        public DateTime endDateUTC { get; set; }
    }
}
