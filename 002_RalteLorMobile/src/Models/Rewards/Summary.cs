/*
 * A user's rewards summary from JSON: first name, points label, integer total points, the latest
 * activity and progress bar data; the first name comes from the all-lowercase key "firstname".
 */
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class Summary
    {
        #region Properties

        [JsonProperty("firstname")]
        public string FirstName;

        [JsonProperty("pointsLabelName")]
        public string PointsLabelName;

        [JsonProperty("totalPoints")]
        public int TotalPoints;

        [JsonProperty("latestActivity")]
        public Activity LatestActivity;

        [JsonProperty("progressBar")]
        public ProgressBar ProgressBar;

        #endregion

    }
}
