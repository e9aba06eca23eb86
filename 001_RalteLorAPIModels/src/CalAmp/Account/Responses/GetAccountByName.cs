/*
 * Shapes the JSON returned when looking up an account by name: a "response" object holding a
 * "results" list, each item wrapping one account.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.CalAmp.Account.ViewModels;
using RalteLor.API.Models.CalAmp.Common.Responses;

namespace RalteLor.API.Models.CalAmp.Account.Responses
{
    public class GetAccountByName
    {
        [JsonProperty(PropertyName = "response")]
        public AccountResponseViewModel Response
        {
            get; set;
        }
    }

    public class AccountResponseViewModel
    {
        [JsonProperty(PropertyName = "results")]
        public List<ResultsViewModel> Results
        {
            get; set;
        }
    }
}
