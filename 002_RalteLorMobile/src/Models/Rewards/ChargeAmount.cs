/*
 * JSON-mapped charge holding a currency code and two separate double amounts, total and value.
 */
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class ChargeAmount
    {
        [JsonProperty("currencyCode")]
        public string CurrencyCode;

        [JsonProperty("total")]
        public double Total;

        [JsonProperty("value")]
        public double Value;
    }
}
