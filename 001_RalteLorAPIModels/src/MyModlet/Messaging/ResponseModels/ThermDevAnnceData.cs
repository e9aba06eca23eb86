/*
 * Thermostat device announce result: thermostat MAC, target MAC, error text and a SubType where 0
 * is error and 1 success, so unset values read as error.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class ThermDevAnnceData
    {
        public string ThermMac { get; set; }

        public string TargetBnMac { get; set; }

        public string ErrorMessage { get; set; }

        public ThermDevAnnceRemCommResultSubType SubType {get; set;}

        public enum ThermDevAnnceRemCommResultSubType
        {
            ThermDevAnnceError = 0,

            ThermDevAnnceSuccess = 1
        }

    }
}
