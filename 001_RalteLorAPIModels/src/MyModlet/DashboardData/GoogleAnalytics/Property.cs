/*
 * Analytics property with its name and its list of views, nested under an Account.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DashboardData.GoogleAnalytics
{
    public class Property
    {
        [JsonProperty("propertyName")]
        public string PropertyName;

        [JsonProperty("views")]
        public List<View> Views;
    }
}
