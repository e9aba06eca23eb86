/*
 * Two point shapes: NetworkGraphPoint holds a label, an integer value and a zip code, and
 * NetworkDemographicData pairs a zip code with a double.
 */
using Newtonsoft.Json;

namespace RalteLor.API.Models.ClientDashboard.ViewModels
{
    public class NetworkGraphPoint
    {
        public string Label { get; set; }
        public int Data { get; set; }

        public string ZipCode { get; set; }
    }

    public class NetworkDemographicData
    {
        public string ZipCode { get; set; }
        public double Data { get; set; }
    }
}
