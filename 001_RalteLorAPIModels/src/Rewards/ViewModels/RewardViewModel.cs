/*
 * One catalog reward under snake_case JSON keys: description, SKU, availability, denomination, a
 * unit price, and a min and max price that go with the is_variable flag. Every amount is a
 * single-precision float.
 */
using RalteLor.API.Models.MyModlet;

namespace RalteLor.API.Models.Rewards.ViewModels
{
    public class RewardViewModel
	{
		[Newtonsoft.Json.JsonProperty("description")]
		public string Description;

		[Newtonsoft.Json.JsonProperty("sku")]
		public string SKU;

		[Newtonsoft.Json.JsonProperty("is_variable")]
		public bool Is_variable;

		[Newtonsoft.Json.JsonProperty("unit_price")]
		public System.Single Unit_price;

		[Newtonsoft.Json.JsonProperty("min_price")]
		public System.Single Min_price;

		[Newtonsoft.Json.JsonProperty("max_price")]
		public System.Single Max_price;

		[Newtonsoft.Json.JsonProperty("available")]
		public bool Available;

		[Newtonsoft.Json.JsonProperty("denomination")]
		public System.Single Denomination;
	}
}
