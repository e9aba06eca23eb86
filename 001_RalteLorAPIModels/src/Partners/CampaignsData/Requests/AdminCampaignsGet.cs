/*
 * Request bodies for the partner campaign endpoints. Each class holds public fields bound to JSON
 * keys, mostly camelCase, with "new_campaign" as the one snake_case key. Queries filter by program
 * name and a UTC date range; the other classes create, delete, roll over or report on campaigns.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Partners.ViewModels;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.Partners.CampaignsData.Requests
{
    public class AdminCampaignsGet
    {
        [JsonProperty("programName")]
        public string ProgramName;

        /// <summary>
        /// The dates are non-nullable, so a missing key leaves DateTime.MinValue.
        /// </summary>
        [JsonProperty("startDateUTC")]
        public DateTime StartDateUTC;

        [JsonProperty("endDateUTC")]
        public DateTime EndDateUTC;
    }

    public class PublicCampaignCreate
    {
        [JsonProperty("new_campaign")]
        public CampaignViewModel NewCampaign;
    }

    public class EmailStatisticsGet
    {
        [JsonProperty("programName")]
        public string ProgramName;

        /// <summary>
        /// The field is called Prefix, but the JSON key is "filterEmailsPrefix".
        /// </summary>
        [JsonProperty("filterEmailsPrefix")]
        public string Prefix;

        [JsonProperty("startDateUTC")]
        public DateTime StartDateUTC;

        [JsonProperty("endDateUTC")]
        public DateTime EndDateUTC;
    }
    
    public class PublicCampaignDelete
    {
        [JsonProperty("id")]
        public int Id;
    }

    /// <summary>
    /// Campaigns are chosen by their integer ids, with the program name they move under.
    /// </summary>
    public class RolloverPublicCampaigns
    {
        [JsonProperty("newProgramName")]
        public string NewProgramName;

        [JsonProperty("publicCampaignIds")]
        public List<int> PublicCampaignIds;
    }


    public class MailChimpReportGet
    {
        [JsonProperty("authorization")]
        public string Authorization;
    }

    public class PublicCampaignsGet
    {
        [JsonProperty("programName")]
        public string ProgramName;

        [JsonProperty("startDateUTC")]
        public DateTime StartDateUTC;

        [JsonProperty("endDateUTC")]
        public DateTime EndDateUTC;
    }
}
