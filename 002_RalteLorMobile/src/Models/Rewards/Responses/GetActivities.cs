/*
 * Response wrapper holding the activities list read from the "activities" JSON key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards.Responses
{
    public class GetActivities
    {

        #region Properties

        [JsonProperty("activities")]
        public List<Activity> Activities;

        #endregion

    }
}
