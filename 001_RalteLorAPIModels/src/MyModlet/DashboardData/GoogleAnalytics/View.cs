/*
 * Analytics view, the leaf of the tree, with a display name and a string id.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DashboardData.GoogleAnalytics
{
    public class View
    {
        [JsonProperty("viewName")]
        public string ViewName;

        [JsonProperty("viewId")]
        public string ViewId;
    }
}
