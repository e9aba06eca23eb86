/*
 * Response bodies for the partner campaign endpoints, with snake_case JSON keys. Each class
 * derives from APIResponse except MailChimpReportGet, which carries only its report list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Partners.ViewModels;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Partners.CampaignsData.Responses
{
    public class PublicCampaignDelete : APIResponse { }

    public class RolloverPublicCampaigns : APIResponse { }

    public class AdminCampaignsGet : APIResponse
    {
        [JsonProperty("all_campaigns")]
        public List<CampaignViewModel> AllCampaigns;
    }

    public class PublicCampaignCreate : APIResponse
    {
        /// <summary>
        /// Id holds the integer id of the campaign just created.
        /// </summary>
        [JsonProperty("id")]
        public int Id;
    }

    public class EmailStatisticsGet : APIResponse
    {
        [JsonProperty("email_statistics_data")]
        public List<MailChimpStatisticsViewModel> EmailStatisticsData;
    }


    
    /// <summary>
    /// Without the APIResponse base, this body has no inherited response members.
    /// </summary>
    public class MailChimpReportGet
    {
        [JsonProperty("reports")]
        public List<MailChimpStatisticsViewModel> MailChimpStatisticsData;
    }

    public class PublicCampaignsGet : APIResponse
    {
        [JsonProperty("public_campaigns")]
        public List<CampaignViewModel> PublicCampaigns;
    }
}
