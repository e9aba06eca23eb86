/*
 * Request that carries one thermostat state acknowledgement for a channel, with the base email,
 * user id and key.
 */
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using RalteLor.API.Models.MyModlet.WifiApi.Responses;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class UpdateThermostatStateStatus : WifiApiRequest
    {
        public ClientThermostatStateAcknowledgement ThermostatStateAcknowledgement;
    }
}
