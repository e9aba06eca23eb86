/*
 * Models a MailChimp campaign report as JSON. It holds the campaign header with its sent count and
 * send time, nested bounce, open and click summaries, and a timeseries list. Keys are snake_case,
 * every member is a public field, and the nullable DateTime fields accept null timestamps.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class MailChimpStatisticsViewModel
    {
        [JsonProperty("id")]
        public string ID;
        [JsonProperty("campaign_title")]
        public string CampaignTitle;
        [JsonProperty("subject_line")]
        public string SubjectLine;
        [JsonProperty("emails_sent")]
        public int EmailsSent;
        [JsonProperty("send_time")]
        public DateTime? SendTime;
        [JsonProperty("bounces")]
        public BouncesDataPoint Bounces;
        [JsonProperty("opens")]
        public OpensDataPoint Opens;
        [JsonProperty("clicks")]
        public ClicksDataPoint Clicks;
        [JsonProperty("timeseries")]
        public List<MailChimpTimeseries> Timeseries;
    }

    public class BouncesDataPoint
    {
        [JsonProperty("hard_bounces")]
        public int HardBounces;
        [JsonProperty("soft_bounces")]
        public int SoftBounces;
        [JsonProperty("syntax_errors")]
        public int SyntaxErrors;
    }

    public class OpensDataPoint
    {
        [JsonProperty("opens_total")]
        public int TotalOpened;
        [JsonProperty("unique_opens")]
        public int TotalUniqueOpens;
        /// <summary>
        /// Rates here are float, while CampaignViewModel holds them as double, so copying from this
        /// type to that one widens the value.
        /// </summary>
        [JsonProperty("open_rate")]
        public float OpenRate;
        [JsonProperty("last_open")]
        public DateTime? LastOpen;
    }

    public class ClicksDataPoint
    {
        /// <summary>
        /// The field named TotalOpened is filled from the clicks_total key, so in this class it
        /// holds the total click count.
        /// </summary>
        [JsonProperty("clicks_total")]
        public int TotalOpened;
        [JsonProperty("unique_clicks")]
        public int UniqueClicks;
        [JsonProperty("unique_subscriber_clicks")]
        public int UniqueSubscriberClicks;
        [JsonProperty("click_rate")]
        public float ClickRate;
        [JsonProperty("last_click")]
        public DateTime? LastClick;
    }

    public class MailChimpTimeseries
    {
        [JsonProperty("timestamp")]
        public DateTime? Timestamp;
        [JsonProperty("emails_sent")]
        public int EmailsSent;
        [JsonProperty("unique_opens")]
        public int UniqueOpens;
        [JsonProperty("recipient_clicks")]
        public int RecipientClicks;
    }
}
