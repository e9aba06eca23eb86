/*
 * Enrollment reply adding the enrollment time, which reads DateTime.MinValue if never set.
 */
using Newtonsoft.Json;
using System;
using RalteLor.API.Models.Common.Responses;

namespace RalteLor.API.Models.DemandResponse.Devices.Responses
{
    public class EnrollUserDevices : APIResponse
    {
        [JsonProperty(PropertyName = "enrolledAt")]
        public DateTime EnrolledAt { get; set; }
    }
}
