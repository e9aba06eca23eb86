/*
 * Describes one device from the service: numeric id, name, air id and serial string, three
 * timestamps, owning account and a type. DeviceType wraps the type, so its title arrives as a
 * nested object.
 */
using Newtonsoft.Json;
using System;
using RalteLor.API.Models.CalAmp.Auth.ViewModels;

namespace RalteLor.API.Models.CalAmp.Devices.ViewModels
{
    public class DeviceViewModel
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        [JsonProperty(PropertyName = "airId")]
        public string AirId { get; set; }
        [JsonProperty(PropertyName = "esn")]
        public string Esn { get; set; }
        /// <summary>
        /// Omitted dates stay DateTime.MinValue; a JSON null for them fails deserialization.
        /// </summary>
        [JsonProperty(PropertyName = "activationDate")]
        public DateTime ActivationDate { get; set; }
        [JsonProperty(PropertyName = "createdOn")]
        public DateTime CreatedOn { get; set; }
        [JsonProperty(PropertyName = "lastModifiedOn")]
        public DateTime LastModifiedOn { get; set; }
        [JsonProperty(PropertyName = "account")]
        public AccountViewModel Account { get; set; }
        /// <summary>
        /// Null when the JSON has no "type" object.
        /// </summary>
        [JsonProperty(PropertyName = "type")]
        public DeviceType Type { get; set; }
    }
    public class DeviceType
    {
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }
    }
}
