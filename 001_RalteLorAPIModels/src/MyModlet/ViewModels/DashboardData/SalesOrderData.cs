/*
 * Declares the sales order dashboard model: a set of whole-period totals per order status plus a
 * per-day point with one count per status. All of it is serialized by Newtonsoft under camel-case
 * keys. Nothing here fills either type, so every total stays zero unless set by whatever builds
 * the model.
 */
using Newtonsoft.Json;
using System;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class SalesOrderViewModel : DataViewModel<SalesOrderDataPoint>
    {
        /// <summary>
        /// The JSON key capitalizes the O in BackOrdered, unlike the field name, so clients read
        /// totalBackOrdered.
        /// </summary>
        [JsonProperty("totalBackOrdered")]
        public int TotalBackordered;
        [JsonProperty("totalCanceled")]
        public int TotalCanceled;
        [JsonProperty("totalErrors")]
        public int TotalErrors;
        [JsonProperty("totalLost")]
        public int TotalLost;
        [JsonProperty("totalOnHold")]
        public int TotalOnHold;
        [JsonProperty("totalOpen")]
        public int TotalOpen;
        [JsonProperty("totalPending")]
        public int TotalPending;
        [JsonProperty("totalPostponed")]
        public int TotalPostponed;
        [JsonProperty("totalReturned")]
        public int TotalReturned;
        [JsonProperty("totalShipped")]
        public int TotalShipped;
        [JsonProperty("totalStaged")]
        public int TotalStaged;
        [JsonProperty("totalUnknown")]
        public int TotalUnknown;
        [JsonProperty("totalGrossShipped")]
        public int TotalGrossShipped;

    }

    public class SalesOrderDataPoint
    {
        [JsonProperty("backordered")]
        public int Backordered;
        [JsonProperty("canceled")]
        public int Canceled;
        /// <summary>
        /// Serialized as the singular error, while the matching total is totalErrors.
        /// </summary>
        [JsonProperty("error")]
        public int Error;
        [JsonProperty("lost")]
        public int Lost;
        [JsonProperty("onHold")]
        public int OnHold;
        [JsonProperty("open")]
        public int Open;
        [JsonProperty("pending")]
        public int Pending;
        [JsonProperty("postponed")]
        public int Postponed;
        [JsonProperty("returned")]
        public int Returned;
        [JsonProperty("shipped")]
        public int Shipped;
        [JsonProperty("staged")]
        public int Staged;
        [JsonProperty("unknown")]
        public int Unknown;
        [JsonProperty("grossShipped")]
        public int GrossShipped;
        /// <summary>
        /// Date is a property rather than a field, but Newtonsoft applies the JsonProperty name to
        /// it the same way.
        /// </summary>
        [JsonProperty("date")]
        public DateTime Date { get; set; }
    }

}
