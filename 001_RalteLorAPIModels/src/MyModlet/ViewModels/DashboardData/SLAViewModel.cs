/*
 * Fills an SLA dashboard model with its program, customer and technology types and day-normalized
 * dates. It then supplies three fixed SLA entries instead of a daily series. Data is set to null,
 * so the entries are carried only in the items list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class SLAViewModel : DataViewModel<SLADataPoint>
    {
        [JsonProperty("items")]
        public List<SLADataPoint> Items;

        public void AddTestData(
            string programName,
            List<Definitions.CustomerType> customerTypes,
            List<Definitions.TechnologyType> technologyTypes,
            DateTime startDate,
            DateTime endDate
        )
        {
            var random = new Random();

            ProgramName = programName;
            CustomerTypes = customerTypes.Select(t => t.ToString()).ToList();
            TechnologyTypes = technologyTypes.Select(t => t.ToString()).ToList();
            StartDate = startDate.Add(-startDate.TimeOfDay);
            // As in the other dashboard models here, the end is moved to midnight of the following
            // day.
            EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);
            Data = null;

            // The list is rebuilt on each call, so earlier entries are replaced rather than
            // appended to.
            Items = new List<SLADataPoint>();

            Items.Add(new SLADataPoint
            {
                SLAName = "SLA 1",
                goal = 100,
                currentValue = 97
            });

            Items.Add(new SLADataPoint
            {
                SLAName = "SLA 2",
                goal = 1500,
                currentValue = 543
            });

            Items.Add(new SLADataPoint
            {
                SLAName = "SLA 3",
                goal = 350,
                currentValue = 104
            });
        }
    }

    /// <summary>
    /// Pairs a goal with a current value; each fixed entry keeps currentValue below goal, for
    /// example 97 against 100.
    /// </summary>
    public class SLADataPoint
    {
        [JsonProperty("slaName")]
        public string SLAName;

        [JsonProperty("goal")]
        public double goal;

        [JsonProperty("currentValue")]
        public double currentValue;
    }

}
