/*
 * Thermostat removal result naming the thermostat, target and dongle MACs with a message. Here
 * NoResponseFromTargetBn is 1, unlike 4 in ThermSearchResultData, so numeric values must be read
 * per enum.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.ResponseModels
{
    public class ThermDetachedData
    {
        public string ThermMac { get; set; }

        public string TargetBnMac { get; set; }

        public string DongleMac { get; set; }

        public string Message { get; set; }

        public ThermostatRemovedResultSubType SubType { get; set; }

        public enum ThermostatRemovedResultSubType
        {
            ThermostatRemovedError = 0,

            NoResponseFromTargetBn = 1,

            ThermostatRemoved = 2
        }
    }
}
