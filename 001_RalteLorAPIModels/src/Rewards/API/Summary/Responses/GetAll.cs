/*
 * Summary payload for one user's rewards, with camelCase keys. It holds the first name, the point
 * total, the latest activity and the progress bar data. It does not derive from APIResponse, so it
 * carries no status of its own.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Rewards.ViewModels;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Rewards.API.Summary.Responses
{
    public class GetAll
    {
        
        [JsonProperty("firstName")]
        public string FirstName { get;  set; }

        [JsonProperty("totalPoints")]
        public int TotalPoints { get; set; }

        [JsonProperty("latestActivity")]
        public ActivityViewModel LatestActivity { get; set; }
        [JsonProperty("progressBar")]
        public ProgressBarViewModel ProgressBar { get; set; }
    }
}
