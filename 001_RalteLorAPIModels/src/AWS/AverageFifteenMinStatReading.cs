/*
 * A StatReading subtype with no fields of its own, built empty or from an existing StatReading.
 */
namespace RalteLor.API.Models.AWS
{
    public class AverageFifteenMinStatReading : StatReading
    {

        public AverageFifteenMinStatReading() : base()
        {
            // This is just a basic constructor
        }
        /// <summary>
        /// Assigns the shared Reading values plus RunningM2 and RunningM3 from r; a null r throws
        /// NullReferenceException on the first assignment.
        /// </summary>
        public AverageFifteenMinStatReading(StatReading r)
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
            this.RunningM2 = r.RunningM2;
            this.RunningM3 = r.RunningM3;
        }
    }
}
