/*
 * Dashboard data request naming the program to fetch data for.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.DashboardData.Requests
{
    public class DataGet
    {
        [JsonProperty("programName")]
        public string ProgramName;
    }
}
