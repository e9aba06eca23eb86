/*
 * Counts of appliances online, set up and with data, plus a list of device summaries; the
 * constructor creates that list empty, so callers can add to it without a null check.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace RalteLor.API.Models.MyModlet.EnergyUsage.Responses {
    public class EnergySummaryTable {
        public int NumberOfAppliancesOnline;
        public int NumberOfAppliancesSetup;
        public int NumberOfAppliancesWithData;
        public List<DeviceSummary> DeviceSummary;
        public EnergySummaryTable() {
            this.DeviceSummary = new List<DeviceSummary>();
        }

        /// <summary>
        /// Writes these counts into another table and gives it a new list of copied summaries, so
        /// later edits to entries in one table leave the other unchanged.
        /// </summary>
        private void CopyData(EnergySummaryTable to) {
            to.NumberOfAppliancesOnline = NumberOfAppliancesOnline;
            to.NumberOfAppliancesSetup = NumberOfAppliancesSetup;
            to.NumberOfAppliancesWithData = NumberOfAppliancesWithData;
            to.DeviceSummary = new List<DeviceSummary>();
            foreach(var c in this.DeviceSummary) {
                to.DeviceSummary.Add(new DeviceSummary(c));
            }
        }
    }
}
