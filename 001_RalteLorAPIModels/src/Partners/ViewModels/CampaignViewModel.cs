/*
 * Holds one email campaign's summary for JSON output under snake_case keys. It carries titles,
 * send times, open and click rates and the sent count, plus flags that say whether opens, clicks
 * and a graph are shown. Every member is a public field that Newtonsoft binds through its
 * JsonProperty name.
 */
using RalteLor.API.Models.Rewards.ViewModels;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class CampaignViewModel
    {
        [JsonProperty("id")]
        public int Id;
        [JsonProperty("mailChimpId")]
        public string MailChimpId;
        [JsonProperty("program_name")]
        public string ProgramName;
        [JsonProperty("campaign_title")]
        public string CampaignTitle;
        [JsonProperty("subject_line")]
        public string SubjectLine;
        [JsonProperty("display_send_time")]
        public DateTime DisplaySendTime;
        [JsonProperty("send_times")]
        public List<DateTime> SendTimes;
        [JsonProperty("show_opens")]
        public bool ShowOpens;
        [JsonProperty("open_rate")]
        public double OpenRate;
        [JsonProperty("show_clicks")]
        public bool ShowClicks;
        [JsonProperty("click_rate")]
        public double ClickRate;
        [JsonProperty("emails_sent")]
        public int EmailsSent;
        [JsonProperty("show_graph")]
        public bool ShowGraph;
        [JsonProperty("graph_type")]
        public string GraphType;
        /// <summary>
        /// These graph bounds may be null, unlike DisplaySendTime, which always holds a value.
        /// </summary>
        [JsonProperty("graph_start_date")]
        public DateTime? GraphStartDate;
        [JsonProperty("graph_end_date")]
        public DateTime? GraphEndDate;
        [JsonProperty("admin_campaign_ids")]
        public List<int> AdminCampaignIds;
    }
}
