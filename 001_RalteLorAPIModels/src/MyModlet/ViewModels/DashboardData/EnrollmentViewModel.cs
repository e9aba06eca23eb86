/*
 * Builds random enrollment dashboard data. AddTestData sets the shared DataViewModel fields and
 * creates one EnrollmentDataPoint per day over the cut-down range. It then sums their sign-up,
 * enrolled and projected counts into the totals.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    using static Definitions;
    using Newtonsoft.Json;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Model object which provides data for the 'Enrolment' dashboard page.
    /// </summary>
    public class EnrollmentViewModel : DataViewModel<EnrollmentDataPoint>
    {
        /// <summary>
        /// Total number of signups.
        /// </summary>
        [JsonProperty("totalSignUps")]
        public int TotalSignUps;
        
        /// <summary>
        /// Total number of enrolled users.
        /// </summary>
        [JsonProperty("totalApprovedSignUps")]
        public int TotalEnrolled;
        
        /// <summary>
        /// Total number of projected signups.
        /// </summary>
        [JsonProperty("totalProjectedSignUps")]
        public int TotalProjected;

        /// <summary>
        /// AddTestData fills the inherited Data list, not this one, so this stays null unless set
        /// elsewhere.
        /// </summary>
        [JsonProperty("enrollmentData")]
        public List<EnrollmentDataPoint> EnrollmentData;

        /// <summary>
        /// Takes customer types before technology types, the reverse of the customer-service
        /// version. Totals use +=, so a repeat call adds to the earlier sums.
        /// </summary>
        public void AddTestData(string programName, List<CustomerType> customerTypes, List<TechnologyType> technologyTypes, DateTime startDate, DateTime endDate)
        {
            Random r = new Random();

            this.ProgramName = programName;
            this.CustomerTypes = customerTypes.Select(t => t.ToString()).ToList();
            this.TechnologyTypes = technologyTypes.Select(t => t.ToString()).ToList();
            this.StartDate = startDate.Add(-startDate.TimeOfDay);
            // As in the customer-service model, times are cut to midnight and EndDate moves a day
            // on. The inclusive loop below then gives one point per day from StartDate through
            // EndDate.
            this.EndDate = endDate.Add(-endDate.TimeOfDay).AddDays(1);

            this.Data = new List<EnrollmentDataPoint>();
            for (DateTime t = this.StartDate; t <= this.EndDate; t = t.AddDays(1))
            {
                EnrollmentDataPoint p = new EnrollmentDataPoint();
                // Passes a 0 to 25000 range and the shared Random to each point.
                p.AddTestData(t, 0, 25000, r);
                this.Data.Add(p);
            }

            foreach (EnrollmentDataPoint p in this.Data)
            {
                this.TotalSignUps += p.Signups;
                this.TotalEnrolled += p.Enrolled;
                this.TotalProjected += p.Projected;
            }

        }
    }
}
