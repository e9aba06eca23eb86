/*
 * JSON-mapped amount pairing a currency code string with a double value.
 */
using Newtonsoft.Json;

namespace RalteLor.Mobile.Models.Rewards
{
    public class CurrencyDenomination
    {
        [JsonProperty("currencyCode")]
        public string CurrencyCode;

        [JsonProperty("value")]
        public double Value;
    }
}
