/*
 * Groups the WiFi, Zigbee and thermostat MAC strings of one device.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class ClientWifiModletMac
    {
        public string WiFiMac { get; set; }
        public string ZigbeeMac { get; set; }
        public string ThermostatMac { get; set; }
    }
}
