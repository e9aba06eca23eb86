/*
 * Event creation body with an id, group names, and start and end dates. With no JsonProperty
 * attributes, the fields keep their C# names as JSON keys.
 */
using System;
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.Sytavio.Requests
{
    public class CreateEvent : APIResponse
    {
        [Required]
        public string eventId;
        [Required]
        public string[] groupNames;
        [Required]
        public DateTime startDate;
        [Required]
        public DateTime endDate;
    }
}
