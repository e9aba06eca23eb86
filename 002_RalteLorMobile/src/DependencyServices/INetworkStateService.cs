/*
 * Contract that returns the SSID of the current Wi-Fi network as a string.
 */
namespace RalteLor.Mobile.DependencyServices
{
    public interface INetworkStateService
    {
        string GetWifiSSID();
    }
}
