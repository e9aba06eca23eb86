/*
 * Analytics account with its name and properties; each Property holds its views, forming a
 * three-level tree.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DashboardData.GoogleAnalytics
{
    public class Account
    {
        [JsonProperty("accountName")]
        public string AccountName;

        [JsonProperty("properties")]
        public List<Property> Properties;
    }
}
