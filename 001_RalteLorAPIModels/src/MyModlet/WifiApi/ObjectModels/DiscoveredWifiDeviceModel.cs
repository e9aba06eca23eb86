/*
 * Identity of a newly found device: its Zigbee and Ethernet MACs, hardware version and claim key.
 */
namespace RalteLor.API.Models.MyModlet.WifiApi.ObjectModels
{
    public class DiscoveredWifiDeviceModel
    {
        public string ZigbeeMac { get; set; }
        public string EthernetMac { get; set; }
        public string HwVersion { get; set; }
        public string ClaimKey { get; set; }
    }
}
