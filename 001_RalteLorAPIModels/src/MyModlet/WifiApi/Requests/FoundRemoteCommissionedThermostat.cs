/*
 * Request that reports thermostat search result data with the base identity fields.
 */
using RalteLor.API.Models.MyModlet.Messaging.ResponseModels;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class FoundRemoteCommissionedThermostat : WifiApiRequest
    {
        public ThermSearchResultData ThermostatData { get; set; }
    }
}
