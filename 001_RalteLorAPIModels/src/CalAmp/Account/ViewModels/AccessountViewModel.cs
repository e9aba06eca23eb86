/*
 * Describes an account as returned by the service, with its ids, status, timestamps and a list of
 * postal addresses. Address keeps each field as a string except Street2, and holds the code fields
 * alongside the spelled-out state and country.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace RalteLor.API.Models.CalAmp.Account.ViewModels
{
    public class AccountViewModel
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }

        [JsonProperty(PropertyName = "solomonId")]
        public string SolomonId { get; set; }

        /// <summary>
        /// DateTime members missing from the JSON stay DateTime.MinValue, and a JSON null for them
        /// fails deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "createdOn")]
        public DateTime CreatedOn { get; set; }

        [JsonProperty(PropertyName = "lastModifiedOn")]
        public DateTime LastModifiedOn { get; set; }

        [JsonProperty(PropertyName = "activatedOn")]
        public DateTime ActivatedOn { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }

        /// <summary>
        /// Null, not empty, when the JSON has no "addresses" member.
        /// </summary>
        [JsonProperty(PropertyName = "addresses")]
        public List<Address> Addresses { get; set; }
    }
    public class Address
    {
        [JsonProperty(PropertyName = "country")]
        public string Country { get; set; }

        [JsonProperty(PropertyName = "city")]
        public string City { get; set; }

        [JsonProperty(PropertyName = "stateProvince")]
        public string StateProvince { get; set; }

        [JsonProperty(PropertyName = "street")]
        public string Street { get; set; }

        [JsonProperty(PropertyName = "zip")]
        public string Zip { get; set; }

        [JsonProperty(PropertyName = "stateProvinceCd")]
        public string StateProvinceCd { get; set; }

        [JsonProperty(PropertyName = "countryCd")]
        public string CountryCd { get; set; }

        /// <summary>
        /// Typed object, so it holds whatever Json.NET yields for the token, such as a string or
        /// null; callers must check its type before use.
        /// </summary>
        [JsonProperty(PropertyName = "street2")]
        public object Street2 { get; set; }

        [JsonProperty(PropertyName = "addressType")]
        public string AddressType { get; set; }
    }
}
