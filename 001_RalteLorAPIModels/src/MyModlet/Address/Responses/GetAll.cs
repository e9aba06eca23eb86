/*
 * Address list response. JSON lacking a non-null addresses value makes deserialization throw,
 * because the field is marked JsonRequired.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels;

namespace RalteLor.API.Models.MyModlet.Address.Responses
{
    public class GetAll : APIResponse
    {
        [JsonProperty("addresses")]
        [JsonRequired]
        public List<AddressViewModel> Addresses;
    }
}
