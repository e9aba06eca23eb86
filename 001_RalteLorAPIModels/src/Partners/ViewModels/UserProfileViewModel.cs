/*
 * User profile shared by the profile Get, Edit and program-edit messages. It combines identity,
 * program, location with map centre coordinates, role flags, and permission and program lists.
 * Every field serializes under a camelCase key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using RalteLor.API.Models.Authorization;

namespace RalteLor.API.Models.Partners.ViewModels
{
    public class UserProfileViewModel
    {
        [JsonProperty("userProfileId")]
        public int UserProfileId { get; set; }

        [JsonProperty("firstName")]
        public string FirstName { get; set; }

        [JsonProperty("lastName")]
        public string LastName { get; set; }

        [JsonProperty("companyName")]
        public string CompanyName { get; set; }
        
        [JsonProperty("programName")]
        public string ProgramName { get; set; }
        
        [JsonProperty("city")]
        public string City { get; set; }
        
        [JsonProperty("zipCode")]
        public string ZipCode { get; set; }
        
        /// <summary>
        /// Plain doubles, so an omitted coordinate reads as 0 rather than null.
        /// </summary>
        [JsonProperty("mapCenterLongitude")]
        public double MapCenterLongitude { get; set; }

        [JsonProperty("mapCenterLatitude")]
        public double MapCenterLatitude { get; set; }

        /// <summary>
        /// Nullable role flags let a body leave a role unset, which stays distinct from an explicit
        /// false.
        /// </summary>
        [JsonProperty("isAdmin")]
        public bool? IsAdmin { get; set; }

        [JsonProperty("isReadOnlyAdmin")]
        public bool? IsReadOnlyAdmin { get; set; }

        [JsonProperty("isEvaluator")]
        public bool? IsEvaluator { get; set; }
        
        /// <summary>
        /// ItemConverterType applies StringEnumConverter to each list item, so permissions travel
        /// as enum names rather than integers; an unrecognised name makes deserialization throw.
        /// </summary>
        [JsonProperty("permissions", ItemConverterType = typeof(StringEnumConverter))]
        public List<PermissionType> Permissions { get; set; }
        
        [JsonProperty("password")]
        public string Password { get; set; }
        
        [JsonProperty("username")]
        public string Username { get; set; }
        
        /// <summary>
        /// Applies the same per-item enum-name conversion as Permissions, here to ProgramType
        /// values.
        /// </summary>
        [JsonProperty("allowedPrograms", ItemConverterType = typeof(StringEnumConverter))]
        public List<ProgramType> AllowedPrograms { get; set; }
    }
}
