namespace RalteLor.API.Models.LGE.Common
{
    /// <summary>
    /// Device details of an LGE demand-response load ("lgeDeviceInfo").
    /// </summary>
    public class LGEDeviceInfo
    {
    }
}
