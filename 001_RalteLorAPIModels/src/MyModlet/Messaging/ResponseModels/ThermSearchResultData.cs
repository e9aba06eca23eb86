/*
 * Thermostat commissioning result with thermostat, target and dongle MACs, an error text and a
 * six-valued SubType. A type with identical members lives in the Commissioning namespace, and the
 * RemoteAttached response uses that one.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class ThermSearchResultData
    {
        public string ThermMac { get; set; }

        public string TargetBnMac { get; set; }

        public string DongleMac { get; set; }

        public string ErrorMessage { get; set; }

        public ThermRemCommResultSubType SubType { get; set; }

        public enum ThermRemCommResultSubType
        {
            ThermostatCommissioningError = 0,

            ThermostatJoinedWrongNode = 1,

            ModletJoinedInsteadOfThermostat = 2,

            ModletAlreadyHasThermostat = 3,

            NoResponseFromTargetBn = 4,

            ThermostatJoined = 5
        }
    }
}
