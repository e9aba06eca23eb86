/*
 * Generic base for dashboard view models: a program name, filter lists, a date range and a list of
 * per-day points of type T, all serialized as public fields.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Provides base data for a dashboard page
    /// </summary>
    public class DataViewModel<T>
    {
        [JsonProperty("programName")]
        public string ProgramName;

        [JsonProperty("technologyTypes")]
        public List<string> TechnologyTypes;

        [JsonProperty("customerTypes")]
        public List<string> CustomerTypes;

        [JsonProperty("startDate")]
        public DateTime StartDate;

        [JsonProperty("endDate")]
        public DateTime EndDate;

        /// <summary>
        /// Serialized under a capitalized key, unlike the other members.
        /// </summary>
        [JsonProperty("Data")]
        public List<T> Data;
    }
}
