/*
 * A Reading subtype with no fields of its own, created either empty or by copying chosen values
 * from another Reading.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.AWS
{
    public class AverageDayReading : Reading
    {
        public AverageDayReading() : base()
        {
            // This is just a basic constructor
        }
        /// <summary>
        /// Assigns each listed member from r in turn, so a null r throws NullReferenceException at
        /// the first line.
        /// </summary>
        public AverageDayReading(Reading r)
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
