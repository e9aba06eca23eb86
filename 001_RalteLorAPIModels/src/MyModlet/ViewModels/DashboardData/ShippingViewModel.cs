/*
 * Generates random shipping points per product rather than in the inherited Data list, which is
 * left untouched. For every underlying ProductType value from m5010 up to Warrior2000, stepping by
 * one, it builds one point per day from the start date through the day after the end date. A
 * second pass adds up delivered, in-transit, gross returned and net shipped counts across all
 * products and days into the totals. It also sums net shipped per product into a dictionary.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using static RalteLor.API.Models.MyModlet.ViewModels.DashboardData.Definitions;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class ShippingViewModel : DataViewModel<ShippingDataPoint>
    {
        [JsonProperty("totalDevicesInTransit")]
        public int TotalDevicesInTransit;
        [JsonProperty("totalDelivered")]
        public int TotalDelivered;
        [JsonProperty("totalGrossReturned")]
        public int TotalGrossReturned;
        [JsonProperty("totalNetShipped")]
        public int TotalNetShipped;
        [JsonProperty("totalNetShippedByProduct")]
        public Dictionary<ProductType, int> TotalNetShippedByProduct;
        [JsonProperty("netShippedByProductData")]
        public Dictionary<ProductType, List<ShippingDataPoint>> NetShippedByProductData;

        public void AddTestData(
            string programName,
            List<CustomerType> customerTypes,
            List<TechnologyType> technologyTypes,
            DateTime startDate,
            DateTime endDate
        )
        {
            var random = new Random();

            ProgramName = programName;
            CustomerTypes = customerTypes.Select(t => t.ToString()).ToList();
            TechnologyTypes = technologyTypes.Select(t => t.ToString()).ToList();
            StartDate = startDate.Add(-startDate.TimeOfDay);
            EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);
            NetShippedByProductData = new Dictionary<ProductType, List<ShippingDataPoint>>();
            TotalNetShippedByProduct = new Dictionary<ProductType, int>();

            for (var p = ProductType.m5010; p <= ProductType.Warrior2000; p++)
            {
                // Each key appears once because p only increases, so Add cannot throw for a
                // duplicate.
                NetShippedByProductData.Add(p, new List<ShippingDataPoint>());
                for (var d = StartDate; d <= EndDate; d = d.AddDays(1))
                {
                    var point = new ShippingDataPoint();
                    point.AddTestData(d, 0, 1000, random);

                    NetShippedByProductData[p].Add(point);
                }
            }

            for (var p = ProductType.m5010; p <= ProductType.Warrior2000; p++)
            {
                // The key must exist before += because reading a missing key from a Dictionary
                // throws KeyNotFoundException.
                TotalNetShippedByProduct[p] = 0;
                foreach (var point in NetShippedByProductData[p])
                {
                    // These grand totals span every product and day, and they start from their
                    // current values.
                    TotalDelivered += point.Delivered;
                    TotalDevicesInTransit += point.DevicesInTransit;
                    TotalGrossReturned += point.GrossReturned;
                    TotalNetShipped += point.NetShipped;
                    TotalNetShippedByProduct[p] += point.NetShipped;
                }
            }
        }
    }
}
