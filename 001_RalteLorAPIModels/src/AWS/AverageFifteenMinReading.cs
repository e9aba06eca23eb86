/*
 * A Reading subtype with no fields of its own, built empty or by assigning chosen values from
 * another Reading.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.AWS
{
    public class AverageFifteenMinReading : Reading
    {
        public AverageFifteenMinReading() : base()
        {
            // This is just a basic constructor
        }
        /// <summary>
        /// Reads each listed member straight from r, so passing null throws NullReferenceException
        /// on the first assignment.
        /// </summary>
        public AverageFifteenMinReading(Reading r)
        {
            this.MacAddress = r.MacAddress;
            this.ChannelPosition = r.ChannelPosition;
            this.EpochSeconds = r.EpochSeconds;
            this.Power = r.Power;
            this.TimeCovered = r.TimeCovered;
            this.ClientCreatedAt = r.ClientCreatedAt;
            this.CreatedAt = r.CreatedAt;
            this.Interval = r.Interval;
            this.RunningSum = r.RunningSum;
            this.RunningN = r.RunningN;
        }
    }
}
