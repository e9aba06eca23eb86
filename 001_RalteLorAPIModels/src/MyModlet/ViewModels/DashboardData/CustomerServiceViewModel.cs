/*
 * Generates random customer-service dashboard data. AddTestData cuts the range to whole days and
 * creates one CustomerServiceDataPoint per day, all drawing from one shared Random. It then chains
 * each day's case counts into the next day and sums the points into the Total fields. The case
 * fields each point zeroes are filled only by that chaining loop, so the points must exist before
 * it runs.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Provides data for the 'Customer Service' dashboard page
    /// </summary>
    public class CustomerServiceViewModel : DataViewModel<CustomerServiceDataPoint>
    {
        [JsonProperty("totalComplaints")]
        public int TotalComplaints;

        [JsonProperty("totalInboundCalls")]
        public int TotalInboundCalls;

        [JsonProperty("totalOutboundCalls")]
        public int TotalOutboundCalls;

        [JsonProperty("averageTimeToAnswerCalls")]
        public TimeSpan AverageTimeToAnswerCalls;

        [JsonProperty("totalAnsweredCalls")]
        public int TotalAnsweredCalls;

        [JsonProperty("totalMissedAbandonedCalls")]
        public int TotalMissedAbandonedCalls;

        [JsonProperty("averageCallDuration")]
        public TimeSpan AverageCallDuration;

        [JsonProperty("totalCallsOver30Minutes")]
        public int TotalCallsOver30Minutes;

        [JsonProperty("totalDailyCaseProgress8am")]
        public int TotalDailyCaseProgram8am;

        [JsonProperty("totalDailyCaseProgress8pm")]
        public int TotalDailyCaseProgram8pm;

        [JsonProperty("totalCasesCreated")]
        public int TotalCasesCreated;

        [JsonProperty("totalCasesResolved")]
        public int TotalCasesResolved;

        [JsonProperty("totalCasesOpen")]
        public int TotalCasesOpen;

        [JsonProperty("averageTimeToCaseFirstResponse")]
        public TimeSpan AverageTimeToCaseFirstResponse;

        /// <summary>
        /// Totals are added with +=, so a second call on the same instance builds on the earlier
        /// totals.
        /// </summary>
        public void AddTestData(string programName, List<Definitions.TechnologyType> technologyTypes, List<Definitions.CustomerType> customerTypes, DateTime startDate, DateTime endDate)
        {
            Random r = new Random();

            this.ProgramName = programName;
            this.TechnologyTypes = technologyTypes.Select(t => t.ToString()).ToList();
            this.CustomerTypes = customerTypes.Select(t => t.ToString()).ToList();
            // For example, a start at 15:30 on day D and an end at 09:00 on day D+2 give StartDate
            // D 00:00 and EndDate D+3 00:00.
            this.StartDate = startDate.Add(-startDate.TimeOfDay);
            this.EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);

            this.Data = new List<CustomerServiceDataPoint>();
            // The bound is inclusive, so the example above yields four points, D through D+3.
            for (DateTime t = this.StartDate; t <= this.EndDate; t = t.AddDays(1))
            {
                CustomerServiceDataPoint p = new CustomerServiceDataPoint();
                p.AddTestData(t, 100, 500, r);
                this.Data.Add(p);
            }

            // Stops a day short because each pass writes the following day, so the first point
            // keeps zero case fields. For example, 300 at 8am, 50 at 8pm and 0 open on D give D+1
            // 350 created, 315 resolved at a 0.9 share, and 35 open.
            for(DateTime t = this.StartDate; t < this.EndDate; t = t.AddDays(1))
            {
                // Lookup by exact Date works because both loops step from the same midnight
                // StartDate by whole days.
                CustomerServiceDataPoint t1 = this.Data.FirstOrDefault(d => d.Date == t);
                CustomerServiceDataPoint t2 = this.Data.FirstOrDefault(d => d.Date == t.AddDays(1));
                t2.CasesCreated = t1.DailyCaseProgram8am + t1.DailyCaseProgram8pm + t1.CasesOpen;
                t2.CasesResolved = (int)((r.NextDouble() * 0.2 + 0.8) * t2.CasesCreated);
                t2.CasesOpen = t2.CasesCreated - t2.CasesResolved;
            }

            foreach (CustomerServiceDataPoint p in this.Data)
            {
                this.TotalInboundCalls += p.InboundCalls;
                this.TotalOutboundCalls += p.OutboundCalls;
                this.TotalAnsweredCalls += p.AnsweredCalls;
                this.TotalMissedAbandonedCalls += p.MissedAbandonedCalls;
                this.TotalCallsOver30Minutes += p.CallsOver30Minutes;
                this.TotalDailyCaseProgram8am += p.DailyCaseProgram8am;
                this.TotalDailyCaseProgram8pm += p.DailyCaseProgram8pm;
                this.TotalComplaints += p.Complaints;
                // The created total sums the 8am and 8pm figures, not the chained CasesCreated
                // values.
                this.TotalCasesCreated += p.DailyCaseProgram8am + p.DailyCaseProgram8pm;
                this.TotalCasesResolved += p.CasesResolved;
            }

            this.TotalCasesOpen = this.TotalCasesCreated - this.TotalCasesResolved;

            // Hours 0 to 11, minutes and seconds 0 to 59.
            this.AverageTimeToAnswerCalls = new TimeSpan((int)(r.NextDouble() * 12), (int)(r.NextDouble() * 60), (int)(r.NextDouble() * 60));
            // Between 2:00 and 9:59 minutes.
            this.AverageCallDuration = new TimeSpan(0, (int)(r.NextDouble() * 8) + 2, (int)(r.NextDouble() * 60));
            // Hours 0 to 47; TimeSpan carries hours above 23 into days.
            this.AverageTimeToCaseFirstResponse = new TimeSpan((int)(r.NextDouble() * 48), (int)(r.NextDouble() * 60), (int)(r.NextDouble() * 60));
        }

    }

    public class CustomerServiceDataPoint
    {
        [JsonProperty("date")]
        public DateTime Date;

        [JsonProperty("inboundCalls")]
        public int InboundCalls;

        [JsonProperty("outboundCalls")]
        public int OutboundCalls;

        [JsonProperty("answeredCalls")]
        public int AnsweredCalls;

        [JsonProperty("missedAbandonedCalls")]
        public int MissedAbandonedCalls;

        [JsonProperty("callsOver30Minutes")]
        public int CallsOver30Minutes;

        [JsonProperty("dailyCaseProgress8am")]
        public int DailyCaseProgram8am;

        [JsonProperty("dailyCaseProgress8pm")]
        public int DailyCaseProgram8pm;

        [JsonProperty("complaints")]
        public int Complaints;

        [JsonProperty("casesCreated")]
        public int CasesCreated;

        [JsonProperty("casesOpen")]
        public int CasesOpen;

        [JsonProperty("casesResolved")]
        public int CasesResolved;

        /// <summary>
        /// Each count is a random share of an earlier one, so the order matters. With min 100 and
        /// max 500, calls fall in 100 to 499. Answered is 70 to 100 percent of inbound, missed is
        /// up to 20 percent of the unanswered rest, and long calls are up to 5 percent of answered.
        /// </summary>
        public void AddTestData(DateTime t, int min, int max, Random random)
        {
            this.Date = t;
            this.InboundCalls = (int)(random.NextDouble() * (max - min) + min);
            this.OutboundCalls = (int)(random.NextDouble() * (max - min) + min);
            this.AnsweredCalls = (int)((random.NextDouble() * (0.3) + 0.7) * this.InboundCalls);
            this.MissedAbandonedCalls = (int)(random.NextDouble() * 0.2 * (this.InboundCalls - this.AnsweredCalls));
            this.CallsOver30Minutes = (int)(random.NextDouble() * 0.05 * this.AnsweredCalls);
            // Scales with inbound calls: up to 100 times at 8am and 20 times at 8pm.
            this.DailyCaseProgram8am = (int)(random.NextDouble() * 100 * this.InboundCalls);
            this.DailyCaseProgram8pm = (int)(random.NextDouble() * 20 * this.InboundCalls);
            // Truncation gives 0, 1 or 2.
            this.Complaints = (int)(random.NextDouble() * 3);
            // Left at zero for the parent's chaining loop to set on every day but the first.
            this.CasesCreated = 0;
            this.CasesResolved = 0;
            this.CasesOpen = 0;

        }
    }
}
