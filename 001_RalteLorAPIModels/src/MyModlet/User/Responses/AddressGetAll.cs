/*
 * Response with a required list of address view models. Reading a payload without "addresses"
 * makes deserialization fail.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.User.Responses
{
	/// <summary>API Response.</summary>
	public class AddressGetAll : APIResponse
	{
		[JsonRequired]
		[JsonProperty("addresses")]
		public List<AddressViewModel> Addresses;
	}
}
