/*
 * Numbers five message kinds from one to five, so the default value zero matches no member.
 */
namespace RalteLor.API.Models.MyModlet.Messaging.Core.Anonymous
{
    public enum MessageType
    {
        ShowDiscoveredDevicesByDongleMac = 1,
        GetUserInfoForDongleByMac = 2,
        ShowDiscoveredDevicesByCompanyKey = 3,
        UserInfoConfirm = 4,
        ShowDiscoveredWifiDevices = 5,
    }
}
