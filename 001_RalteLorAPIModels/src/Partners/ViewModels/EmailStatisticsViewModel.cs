/*
 * Builds synthetic email delivery statistics over a date range for one program.
 * EmailStatisticsViewModel sets its inherited name, range and data members and creates one
 * EmailStatisticsDataPoint per day. It has each point randomise itself from one shared Random,
 * then sums the per-day counts into its totals. Each point derives its counts so that delivered
 * plus soft and hard bounces equals sent, and clicks never exceed opens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using RalteLor.API.Models.Rewards.ViewModels;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;
using static RalteLor.API.Models.MyModlet.ViewModels.DashboardData.Definitions;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class EmailStatisticsViewModel : DataViewModel<EmailStatisticsDataPoint>
    {
        [JsonProperty("emailType")]
        public List<string> EmailTypes;
        [JsonProperty("emailPlatforms")]
        public List<string> EmailPlatforms;
        [JsonProperty("totalSent")]
        public int TotalSent;
        [JsonProperty("totalDelivered")]
        public int TotalDelivered;
        [JsonProperty("totalSoftBounce")]
        public int TotalSoftBounce;
        [JsonProperty("totalHardBounce")]
        public int TotalHardBounce;
        [JsonProperty("totalOpened")]
        public int TotalOpened;
        [JsonProperty("totalClicked")]
        public int TotalClicked;

        public void AddTestData(string programName, List<EmailType> emailTypes, List<EmailPlatform> emailPlatforms, DateTime startDate, DateTime endDate)
        {
            Random random = new Random();
            ProgramName = programName;
            EmailTypes = emailTypes.Select(t => { return t.ToString(); }).ToList();
            EmailPlatforms = emailPlatforms.Select(t => { return t.ToString(); }).ToList();
            // Both dates are cut back to midnight, EndDate moves one day later, and the loop
            // includes EndDate. Starting at day D 15:30 and ending at D+2 09:00 gives points for
            // D, D+1, D+2 and D+3, which is four points.
            StartDate = startDate.Add(-startDate.TimeOfDay);
            EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);
            Data = new List<EmailStatisticsDataPoint>();
            for (DateTime currentTime = StartDate; currentTime <= EndDate; currentTime = currentTime.AddDays(1))
            {
                EmailStatisticsDataPoint newData = new EmailStatisticsDataPoint();
                newData.AddTestData(currentTime, 0, 25000, random);
                Data.Add(newData);
            }

            // The totals are added to with += and never reset here, so they match Data only when
            // the method runs once on a fresh instance.
            foreach (EmailStatisticsDataPoint dataPoint in Data)
            {
                TotalSent += dataPoint.Sent;
                TotalDelivered += dataPoint.Delivered;
                TotalSoftBounce += dataPoint.SoftBounce;
                TotalHardBounce += dataPoint.HardBounce;
                TotalOpened += dataPoint.Opened;
                TotalClicked += dataPoint.Clicked;
            }
        }
    }

    public class EmailStatisticsDataPoint
    {
        [JsonProperty("date")]
        public DateTime Date;
        [JsonProperty("sent")]
        public int Sent;
        [JsonProperty("delivered")]
        public int Delivered;
        [JsonProperty("softBounce")]
        public int SoftBounce;
        [JsonProperty("hardBounce")]
        public int HardBounce;
        [JsonProperty("opened")]
        public int Opened;
        [JsonProperty("clicked")]
        public int Clicked;

        /// <summary>
        /// Sent is drawn uniformly from [min, max) and truncated, so with 0 and 25000 it lies
        /// between 0 and 24999. Delivered is 80 to 100 percent of Sent, SoftBounce is up to 5
        /// percent of the undelivered rest, and HardBounce takes the remainder. For example, Sent
        /// 10000 at factor 0.9 gives Delivered 9000, and a draw of 0.4 then gives SoftBounce 20 and
        /// HardBounce 980.
        /// </summary>
        public void AddTestData(DateTime t, int min, int max, Random random)
        {
            Date = t;
            Sent = (int)(random.NextDouble() * (max - min) + min);
            Delivered = (int)((random.NextDouble() * 0.2 + 0.8) * Sent);
            SoftBounce = (int)(random.NextDouble() * 0.05 * (Sent - Delivered));
            HardBounce = Sent - Delivered - SoftBounce;
            Opened = (int)(random.NextDouble() * 0.5 * Delivered);
            Clicked = (int)(random.NextDouble() * Opened);
        }
    }
}
