namespace RalteLor.API.Models.MyModlet.ViewModels.DashboardData
{
    using static Definitions;
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using RalteLor.API.Models.MyModlet.DashboardData.GoogleAnalytics;

    /// <summary>
    /// Model object which provides information regarding accounts associated with Google Analytics.
    /// </summary>
    public class GoogleAnalyticsAccountsViewModel
    {
        /// <summary>
        /// List of Google Analytics accounts.
        /// </summary>
        [JsonProperty("accounts")]
        public List<Account> Accounts;
    }
}
