/*
 * Three plain fields with no JsonProperty, so they serialize under their own names.
 */
namespace RalteLor.API.Models.MyModlet.ViewModels
{
    public class WifiInfoViewModel
    {
        public bool isWiFiAccount;
        public int numberOfWiFiModlets;
        public int numberOfZigbeeModlets;
    }
}
