/*
 * Wraps the "account" member of one search result item.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.CalAmp.Account.ViewModels
{
    public class ResultsViewModel
    {
        [JsonProperty(PropertyName = "account")]
        public AccountViewModel Account { get; set; }
    }

}
