/*
 * Holds one dated enrollment sample, serialized by Newtonsoft under lowercase keys, and can fill
 * itself with random numbers.
 */
using System;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    public class EnrollmentDataPoint
    {
        [JsonProperty("date")]
        public DateTime Date;

        [JsonProperty("signups")]
        public int Signups;

        [JsonProperty("enrolled")]
        public int Enrolled;

        [JsonProperty("projected")]
        public int Projected;

        public void AddTestData(DateTime t, int min, int max, Random random)
        {
            Date = t;
            Signups = (int)((random.NextDouble() * (max - min)) + min);
            // Scales signups by 0.3 to 1.0, so 150 signups with a draw of 0.5 give 97.
            Enrolled = (int)(((random.NextDouble() * 0.7) + 0.3) * Signups);
            Projected = (int)((random.NextDouble() * max));
        }
    }
}
