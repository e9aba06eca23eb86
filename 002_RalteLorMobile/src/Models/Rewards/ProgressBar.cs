/*
 * Rewards progress bar data from JSON: a type string, a list of milestone labels and a double
 * progress level.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class ProgressBar
    {
        #region Properties

        [JsonProperty("type")]
        public string Type;

        [JsonProperty("milestoneLabels")]
        public List<string> MilestoneLabels;

        [JsonProperty("progressLevel")]
        public double ProgressLevel;

        #endregion
    }
}
