/*
 * A StatReading subtype with no fields of its own, created either empty or from an existing
 * StatReading.
 */
namespace RalteLor.API.Models.AWS
{
    public class AverageDayStatReading : StatReading
    {

        public AverageDayStatReading()
            : base()
        {
            // This is just a basic constructor
        }
        /// <summary>
        /// Besides the values the plain Reading copies take, this also assigns RunningM2 and
        /// RunningM3; a null r throws NullReferenceException.
        /// </summary>
        public AverageDayStatReading(StatReading r)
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
