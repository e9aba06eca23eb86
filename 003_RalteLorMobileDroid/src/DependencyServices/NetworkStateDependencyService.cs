/*
 * Finds the SSID of the Wi-Fi network the device is connected to by matching the active
 * connection's network id against the saved network configurations.
 */
using Android.Content;
using Android.Net;
using Android.Net.Wifi;
using RalteLor.Mobile.DependencyServices;

namespace RalteLor.Mobile.Droid.DependencyServices
{
    class NetworkStateDependencyService : INetworkStateService
    {
        public string GetWifiSSID()
        {
            string ssid = "";
            WifiManager wifiManager = (WifiManager)Android.App.Application.Context.GetSystemService(Context.WifiService);
            int networkId = wifiManager.ConnectionInfo.NetworkId;
            // A null list of saved networks is treated as empty, so with no match the result stays
            // the empty string.
            foreach(WifiConfiguration conf in wifiManager.ConfiguredNetworks ?? new System.Collections.Generic.List<WifiConfiguration>())
            {
                if(conf.NetworkId == networkId)
                {
                    ssid = conf.Ssid;
                    break;
                }
            }
            return ssid;
        }
    }
}
