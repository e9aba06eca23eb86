/*
 * A Reading subtype with no fields of its own, built empty or by assigning chosen values from
 * another Reading.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.AWS
{
    public class AverageMinReading : Reading
    {
        public AverageMinReading() : base()
        {
            // This is just a basic constructor
        }
        /// <summary>
        /// Takes each listed member from r in turn, so a null r throws NullReferenceException
        /// before anything is set.
        /// </summary>
        public AverageMinReading(Reading r)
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
