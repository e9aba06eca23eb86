/*
 * Dashboard response wrapping enrollment data under enrollmentData, plus the common APIResponse
 * fields.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.ViewModels.DashboardData;

namespace RalteLor.API.Models.MyModlet.DashboardData.Responses
{
    public class EnrollmentGet : APIResponse
    {
        [JsonProperty("enrollmentData")]
        public EnrollmentViewModel EnrollmentData;
    }
}
