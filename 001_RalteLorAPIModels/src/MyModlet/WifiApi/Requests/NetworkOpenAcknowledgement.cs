/*
 * Acknowledgement from a dongle that carries an error flag, a message and a thermostat flag, along
 * with the base email, user id and key.
 */
using System.ComponentModel.DataAnnotations;
using RalteLor.API.Models.MyModlet.WifiApi.Responses;
using RalteLor.API.Models.Common.Responses;
using RalteLor.API.Models.MyModlet.WifiApi.ObjectModels;
using Newtonsoft.Json;

namespace RalteLor.API.Models.MyModlet.WifiApi.Requests
{
    public class NetworkOpenAcknowledgement : WifiApiRequest
    {
        public bool IsError { get; set; }
        public string DongleMacAddress { get; set; }
        public string Message { get; set; }
        public bool IsThermostat { get; set; }
    }
}
