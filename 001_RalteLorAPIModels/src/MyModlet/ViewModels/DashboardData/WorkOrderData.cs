/*
 * Declares the work order dashboard model, which holds a set of period totals per status, and a
 * daily point that can fill itself with random counts. No code here computes the totals from
 * points, so they stay zero unless set elsewhere.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class WorkOrderViewModel : DataViewModel<WorkOrderDataPoint>
    {
        [JsonProperty("totalCompleted")]
        public int TotalCompleted;
        [JsonProperty("totalNew")]
        public int TotalNew;
        [JsonProperty("totalScheduled")]
        public int TotalScheduled;
        [JsonProperty("totalCancelledByCustomer")]
        public int TotalCancelledByCustomer;
        [JsonProperty("totalUnresponsiveCustomer")]
        public int TotalUnresponsiveCustomer;
        [JsonProperty("totalFailed")]
        public int TotalFailed;
        [JsonProperty("totalIncomplete")]
        public int TotalIncomplete;
        [JsonProperty("totalReturned")]
        public int TotalReturned;
    }

    public class WorkOrderDataPoint
    {
        [JsonProperty("date")]
        public DateTime Date;
        [JsonProperty("completed")]
        public int Completed;
        [JsonProperty("new")]
        public int New;
        [JsonProperty("scheduled")]
        public int Scheduled;
        [JsonProperty("cancelledByCustomer")]
        public int CancelledByCustomer;
        [JsonProperty("unresponsiveCustomer")]
        public int UnresponsiveCustomer;
        [JsonProperty("failed")]
        public int Failed;
        [JsonProperty("incomplete")]
        public int Incomplete;
        [JsonProperty("returned")]
        public int Returned;

        public void AddTestData(DateTime t, int min, int max, Random random)
        {
            Date = t;
            // Completed, new and scheduled are each drawn independently from [0, max), so they
            // bear no relation to one another.
            Completed = (int)((random.NextDouble() * (max)));
            New = (int)((random.NextDouble() * (max)));
            Scheduled = (int)((random.NextDouble() * (max)));
            // The remaining statuses are capped at fixed shares of max rather than of any other
            // count. With max 1000, cancelled and returned stay below 100, failed and incomplete
            // below 50, and unresponsive below 20.
            CancelledByCustomer = (int)((random.NextDouble() * 0.1 * (max)));
            UnresponsiveCustomer = (int)((random.NextDouble() * 0.02 * (max)));
            Failed = (int)((random.NextDouble() * 0.05 * (max)));
            Incomplete = (int)((random.NextDouble() * 0.05 * (max)));
            Returned = (int)((random.NextDouble() * 0.1 * (max)));
        }
    }
}
