/*
 * Request body for energy tracking and savings summaries, giving an end date, an optional UTC
 * offset and whether to add the savings table.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Requests {
    public class EnergyTrackingAndSavingsSummary {
        public const int DefaultUTCOffset = int.MaxValue;
        [JsonProperty("endDateUTC")]
        public DateTime EndDateUTC { get; set; }

        /// <summary>
        /// With Populate, a JSON body that omits utcOffset deserializes as int.MaxValue rather than
        /// 0.
        /// </summary>
        [JsonProperty("utcOffset", DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue(DefaultUTCOffset)]
         public int UTCOffset { get; set; }

        [JsonProperty("addSavingsSummaryTable"), DefaultValue(false)]
        public bool AddSavingsSummaryTable { get; set; }
    }
}
