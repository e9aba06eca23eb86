/*
 * Address payload whose fields all carry [Required]. Json.NET ignores these attributes; under
 * DataAnnotations validation, null or empty strings fail, StreetTwo included, while the int Id
 * always passes since it always holds a value.
 */
using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;

namespace RalteLor.API.Models.MyModlet.ViewModels
{
    public class AddressViewModel
    {
        [Required]
        [JsonProperty("id")]
        public int Id;

        [Required]
        [JsonProperty("addressName")]
        public string AddressName;

        [Required]
        [JsonProperty("street")]
        public string Street;

        [Required]
        [JsonProperty("streetTwo")]
        public string StreetTwo;
        
        [Required]
        [JsonProperty("city")]
        public string City;
        
        [Required]
        [JsonProperty("state")]
        public string State;
        
        [Required]
        [JsonProperty("zipCode")]
        public string ZipCode;
    }
}
