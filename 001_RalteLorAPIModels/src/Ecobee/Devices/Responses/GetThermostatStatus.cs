/*
 * Response wrapping a single ThermostatStatusViewModel on top of the EcobeeAPIResponse status.
 */
using Newtonsoft.Json;
using RalteLor.API.Models.Ecobee.Common;
using RalteLor.API.Models.Ecobee.Common.Responses;
using RalteLor.API.Models.Ecobee.Devices.ViewModels;

namespace RalteLor.API.Models.Ecobee.Devices.Responses
{
    public class GetThermostatStatus : EcobeeAPIResponse
    {
        /// <summary>
        /// With no JsonProperty, the key is the member name ThermostatStatus unless the serializer
        /// settings rename it.
        /// </summary>
        public ThermostatStatusViewModel ThermostatStatus { get; set; }
    }
}
